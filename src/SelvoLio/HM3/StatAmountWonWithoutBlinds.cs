/*
 * Keeps a money total that adds the amount each hand posted preflop back onto that hand's net
 * amount won. ProcessPlayerHand accepts every hand with no filter and folds the two values into
 * separate running doubles, each through its own compare-and-swap loop. Value returns the two
 * totals added together as a decimal; there is no denominator, the aggregator is a sum and the
 * stat is limited to cash games. Clone starts a new instance from zero.
 */
namespace SelvoLio.HM3
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Windows;

    public class StatAmountWonWithoutBlinds : StatBase
    {
        /// <summary>
        /// No hand is skipped. The two totals are updated one after the other, each by its own
        /// loop, so they are not changed together as a single step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            double orig, newval;
            do
            {   // for our running values(which are not threadsafe) we use Interlocked
                orig = this.m_postamounts;
                // The loop retries with a fresh read whenever CompareExchange finds the total
                // changed since it was read.
                newval = orig + (double)playerhand.PostAmountPreFlop;
            } while (orig != System.Threading.Interlocked.CompareExchange(ref this.m_postamounts, newval, orig));
            do
            {   // for our running values(which are not threadsafe) we use Interlocked
                orig = this.m_totalwon;
                // Same pattern for the hand's net amount won, kept apart from the posted total so
                // both can be shown separately.
                newval = orig + (double)playerhand.NetAmountWon;
            } while (orig != System.Threading.Interlocked.CompareExchange(ref this.m_totalwon, newval, orig));
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(95978);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96014);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96030);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96066);
            }
        }
      
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StringResources.Get(96074);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Both raw totals use the same resource format string, won total first and posted
                // total second.
                return StringResources.Get(96154) + this.m_totalwon.ToString(StringResources.Get(93522)) + StringResources.Get(96190) + this.m_postamounts.ToString(StringResources.Get(93522));
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Each double is converted to decimal, then the two are added. Example: net won
                // totals -4.50 and posted totals 1.50, giving -3.00. With no hands processed both
                // fields are zero, so the result is 0 rather than Decimal.MinValue.
                return (decimal)this.m_totalwon + (decimal)this.m_postamounts;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Null because the value is a plain total, matching the Sum aggregator.
                return null;
            }
        }
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Sum;
            }
        }
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Currency;
            }
        }
        public override StatCashTourneyFilter CashTourneyFilter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Limits this stat to cash games.
                return StatCashTourneyFilter.CashOnly;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh object whose two totals are zero.
            return new StatAmountWonWithoutBlinds();
        }
        /// <summary>
        /// Sum of NetAmountWon over all processed hands.
        /// </summary>
        double m_totalwon;
        /// <summary>
        /// Sum of PostAmountPreFlop over all processed hands.
        /// </summary>
        double m_postamounts;
    }
}
