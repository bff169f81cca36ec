/*
 * Percentage of hands with Flopcontinuationbetmade set in which FlopCBetSuccess is also set; the
 * chance test has no possible-flag check of its own.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FlopCBetSuccess")]
    public class FlopCBetSuccessStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FlopCBetSuccess;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Flopcontinuationbetmade;
        }

        /// <summary>
        /// Counted only when the made flag is set; if there are no such hands, Value stays 0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.FlopCBetSuccess;
        }
    }
}
