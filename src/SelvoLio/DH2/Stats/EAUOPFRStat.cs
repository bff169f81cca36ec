/*
 * Percentage of unopened, non-walk hands at a position where IsEP() holds and a raise was possible
 * in which DidPFR is set; it counts the same hands as the early rate in EAUOPFRBTNUOPFRStat.
 */
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("EAUOPFR")]
    public class EAUOPFRStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_EAUOPFR;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
                return !(playerHand.IsWalkHand || playerHand.NoRaisePossible)
                        && playerHand.IsUnopened
                        && playerHand.Position.IsEP();
        }

        /// <summary>
        /// Only reached after CouldOccur passed, so inside ProcessHand the result depends on DidPFR
        /// alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidPFR
                    && playerHand.IsUnopened
                    && playerHand.Position.IsEP();
        }        
    }
}
