/*
 * Tracks flop aggression as total bets and raises per flop opportunity. Each hand with
 * FlopAggPossible adds one opportunity and adds its FlopTotalBetsAndRaises to a running sum. Both
 * updates are lock-free, so concurrent ProcessHand calls do not lose counts.
 */
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    [DHStat("FlopAggPct")]
    public class FlopAggPctStat : DHBaseStat
    {
        /// <summary>
        /// A sum of bets and raises, not a count of hands, so Value can exceed 1 even though
        /// DataType is Percentage.
        /// </summary>
        int totalAggBetRaise = 0;
        int totalAggOpps = 0;

        public override StatDataType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataType.Percentage;
            }
        }

        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DHResourceKey.Key_FlopAggPct;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: three opportunities with 2, 0 and 1 bets or raises give 3 / 3 = 1.0,
                // one opportunity with 2 gives 2.0, and none gives 0.0.
                return totalAggOpps > 0 ? (double)totalAggBetRaise / totalAggOpps : 0;
            }
        }

        public override object Numerator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return totalAggBetRaise;
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return totalAggOpps;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (!playerHand.FlopAggPossible)
            {
                return false;
            }

            Interlocked.Increment(ref totalAggOpps);

            int initialValue;
            int newValue;

            // Lock-free add: read the current sum, compute the new one, and store it only if
            // CompareExchange finds the sum unchanged. If another thread wrote in between, the
            // loop retries with the fresh value.
            do
            {
                initialValue = totalAggBetRaise;
                newValue = initialValue + playerHand.FlopTotalBetsAndRaises;

            } while (initialValue != Interlocked.CompareExchange(ref totalAggBetRaise, newValue, initialValue));

            // Returns true for every opportunity, whether or not the player bet or raised.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            Interlocked.Exchange(ref totalAggBetRaise, 0);
            Interlocked.Exchange(ref totalAggOpps, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DHBaseStat Clone()
        {
            FlopAggPctStat result = (FlopAggPctStat)base.Clone();
                       
            result.totalAggBetRaise = this.totalAggBetRaise;
            result.totalAggOpps = this.totalAggOpps;

            return result;
        }
    }
}
