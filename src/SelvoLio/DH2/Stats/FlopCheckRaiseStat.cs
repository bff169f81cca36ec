/*
 * Percentage of hands where CouldFlopCheckRaise holds in which DidFlopCheckRaise also holds, using
 * the counting in DHPercentageStat.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FlopCheckRaise")]
    public class FlopCheckRaiseStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {                
                return DHResourceKey.Key_FlopCheckRaise;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.CouldFlopCheckRaise;
        }

        /// <summary>
        /// Read only after CouldFlopCheckRaise returned true, so ProcessHand returns true exactly
        /// when both flags hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidFlopCheckRaise;
        }
    }
}
