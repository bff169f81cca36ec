using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.DH2.Stats
{
    [DHStat("TurnCBet")]
    public class TurnCBetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(423672);
            }
        }

        /// <summary>
        /// The denominator holds only hands where a turn continuation bet was possible. Hands where
        /// no chance arose do not lower the rate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Turncontinuationbetpossible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            // The numerator counts only continuation bets actually made out of those
            // opportunities.
            return playerHand.Turncontinuationbetmade;
        }
    }
}
