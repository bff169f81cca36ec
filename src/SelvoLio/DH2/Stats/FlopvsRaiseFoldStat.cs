/*
 * Fraction of hands with FacedRaiseFlop set that also have FoldedFacedRaiseFlop set, counted by
 * the shared percentage logic.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FlopvsRaiseFold")]
    public class FlopvsRaiseFoldStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FlopvsRaiseFold;
            }
        }

        /// <summary>
        /// Each hand that passes this test adds one to the denominator, whether or not the fold
        /// happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.FacedRaiseFlop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.FoldedFacedRaiseFlop;
        }
    }
}
