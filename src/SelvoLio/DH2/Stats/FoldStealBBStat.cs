/*
 * Fraction of hands with FacedStealInBB set in which FoldToStealInBB is set; FoldStealSBStat
 * applies the same scheme to the SB flags.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FoldStealBB")]
    public class FoldStealBBStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FoldStealBB;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.FacedStealInBB;
        }

        /// <summary>
        /// Ignored for hands where FacedStealInBB is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.FoldToStealInBB;
        }
    }
}
