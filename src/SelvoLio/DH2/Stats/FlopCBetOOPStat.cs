/*
 * Percentage of hands flagged Flopcontinuationoopbetpossible in which Flopcontinuationoopbetmade
 * is also set; the counting, the zero handling and the return value come from
 * DHPercentageStat.ProcessHand.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FlopCBetOOP")]
    public class FlopCBetOOPStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FlopCBetOOP;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.Flopcontinuationoopbetpossible;
        }

        /// <summary>
        /// A hand with this flag set but the possible flag clear is not counted at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.Flopcontinuationoopbetmade;
        }
    }
}
