/*
 * Sums NetAmountWon over every hand in which the player did not reach showdown, giving a running
 * currency total rather than a ratio. ProcessPlayerHand adds each qualifying amount into a single
 * double using a compare-and-swap loop, so concurrent calls do not lose additions. Value returns
 * that total. Denominator is null and Aggregator is Sum, matching a plain total with no divisor.
 * Clone returns a new instance whose total starts at zero.
 */
using SelvoLio.HM3;
using SelvoLio;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Won without showdown
    /// </summary>
    public class StatWonwoSD : StatBase
    {
        /// <summary>
        /// Running total of net amounts for hands without showdown; it starts at 0 and is also the
        /// reported Value.
        /// </summary>
        double _value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // There is no check on the sign of the amount, so negative net results are added too
            // and lower the total.
            if (!playerhand.SawShowdown)
            {
			    // atomic add 
			    double before, after;
			    // Compare-and-swap loop: the addition is recomputed and retried whenever another
			    // thread changed _value between the read and the write.
			    do
			    {
				    before = this._value;
                    // NetAmountWon is converted from decimal to double before adding, so the total
                    // is kept in double precision.
                    after = before + (double)playerhand.NetAmountWon;
			    } while (before != System.Threading.Interlocked.CompareExchange(ref this._value, after, before));
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "WwSD";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "WwSD 131";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Won without showdown";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Showdown;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "131";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "131 Won without showdown";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Net won when didn't go to showdown " + _value.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the boxed double total; with no qualifying hands this is 0.
                return _value;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Currency;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new StatWonwoSD();
        }
    }
}
