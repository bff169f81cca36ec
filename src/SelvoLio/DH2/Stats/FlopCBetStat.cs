/*
 * Percentage of hands with Flopcontinuationbetpossible set in which Flopcontinuationbetmade is
 * also set, counted by DHPercentageStat.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FlopCBet")]
    public class FlopCBetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FlopCBet;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Flopcontinuationbetpossible;
        }

        /// <summary>
        /// FlopCBetSuccessStat uses this same flag as its chance test, without requiring the
        /// possible flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.Flopcontinuationbetmade;
        }
    }
}
