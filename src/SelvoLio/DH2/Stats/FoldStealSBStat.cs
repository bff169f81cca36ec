/*
 * Fraction of hands with FacedStealInSB set in which FoldToStealInSB is set, counted by
 * DHPercentageStat.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FoldStealSB")]
    public class FoldStealSBStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FoldStealSB;
            }
        }

        /// <summary>
        /// When no hands pass this test, Value stays 0.0 rather than dividing by zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.FacedStealInSB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.FoldToStealInSB;
        }
    }
}
