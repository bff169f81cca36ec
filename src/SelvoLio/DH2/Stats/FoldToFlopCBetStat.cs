/*
 * Fraction of hands with Facingflopcontinuationbet set in which Foldedtoflopcontinuationbet is
 * set, using the shared percentage counting.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FoldToFlopCBet")]
    public class FoldToFlopCBetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FoldToFlopCBet;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Facingflopcontinuationbet;
        }

        /// <summary>
        /// Checked only after the facing flag passed, so a set fold flag on its own changes neither
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.Foldedtoflopcontinuationbet;
        }
    }
}
