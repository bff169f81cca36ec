/*
 * Keeps one player's net winnings as a running currency total. Each ProcessPlayerHand call adds
 * the hand's NetAmountWon to a single double field, and Value reports that total as a decimal. The
 * addition uses a compare-and-swap loop, so concurrent calls on the same instance do not lose
 * updates. Clone yields a fresh instance whose total starts at zero, not a copy of the sum. The
 * remaining properties are fixed descriptors: a Sum aggregator, a Currency data type, a cash-only
 * filter and no denominator.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatNetAmountWon : StatBase
    {
        public override StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCashTourneyFilter.CashOnly;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Interlocked has no Add for double, so the sum is built in three steps. The loop
            // reads the current total, computes the new one, and publishes it only if no other
            // call changed the field in between. CompareExchange returns the value it found, and a
            // mismatch with initial sends the loop round again. Example: the total is 10.5 and the
            // hand's net is -3, so updated is 7.5. If another call has already moved the total to
            // 12, the exchange fails and the retry computes 9.
            double initial, updated;
            do
            {
                initial = netAmountWon;
                updated = initial + (double)playerhand.NetAmountWon;
            }
            while (initial != Interlocked.CompareExchange(ref netAmountWon, updated, initial));
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Net";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "NetBB";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "NET";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "013";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Net Currency freeze out winning or losing.  Excludes rake, tournament and bonus";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The total is held as a double for the exchange loop and is converted to decimal
                // only when it is read.
                return (decimal)netAmountWon;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No count is kept, because the value is a plain running sum rather than a ratio.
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
        public override object Clone()
        {
            return new StatNetAmountWon();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatNetAmountWon()
        {
        }

        private double netAmountWon;
    }
}
