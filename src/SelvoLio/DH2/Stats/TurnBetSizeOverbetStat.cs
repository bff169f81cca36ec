using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.DH2.Stats
{
    [DHStat("TurnBetSizeOverbet")]
    public class TurnBetSizeOverbetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(423594);
            }
        }

        /// <summary>
        /// Only hands where the player bet the turn are counted, so the ratio is overbets out of
        /// turn bets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.DidTurnBet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            // This counts a turn bet as an overbet when the flag says its size was more than one.
            return playerHand.TurnBetSizeMoreThanOne;
        }
    }
}
