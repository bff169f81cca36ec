/*
 * Accumulates two cash-game sums from every hand, the net amount won and the amount posted
 * preflop, and reports their sum. No hand is filtered out, and each hand adds to both fields. Each
 * field is updated through its own compare-and-swap loop, so concurrent processing does not lose
 * updates.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatAmountWonWithoutBlinds : StatBase
    {
        double Won = 0;
        double Posted = 0;

        public override string Header
        {
            get { return "TOTAL $ (no post)"; }
        }

        public override string SearchTerms
        {
            get { return "TOTAL $ (no post)"; }
        }

        public override string UserStatname
        {
            get { return "Total $ (no post)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            get { return "D.2"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Total $ (before & after rake, no post) for selection";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Shows the two components separately, each formatted as currency with two
                // decimals in the current culture.
                return "Won:" + Won.ToString("C2") +
                       " Posted:" + Posted.ToString("C2");
            }
        }

        public override object Value
        {
            get
            {
                // Both doubles are converted to decimal before the addition, and a value outside
                // decimal's range would throw OverflowException here. Example: Won -3.50 and
                // Posted 1.50 give -2.00.
                return (Decimal)Won + (Decimal)Posted;
            }
        }

        public override object Denominator
        {
            get
            {
                return null;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Currency;
            }
        }

        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                return StatCashTourneyFilter.CashOnly;
            }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {

            double oldvalue;
            double newvalue;
            // Retry loop for a lock-free double add. The new Posted value is stored only if no
            // other thread changed it after it was read, and otherwise the sum is recomputed.
            do
            {
                oldvalue = Posted;
                newvalue = oldvalue + (double)playerhand.PostAmountPreflop;
            } while (oldvalue != System.Threading.Interlocked.CompareExchange(ref Posted, newvalue, oldvalue));

            // The same retry pattern applied to Won, run after Posted for the same hand; the two
            // sums are not updated together as one step.
            do
            {
                oldvalue = Won;
                newvalue = oldvalue + (double)playerhand.NetAmountWon;
            } while (oldvalue != System.Threading.Interlocked.CompareExchange(ref Won, newvalue, oldvalue));
        }

        public override object Clone()
        {
            // Returns a new instance with Won and Posted at zero instead of copying their current
            // values.
            return new StatAmountWonWithoutBlinds();
        }
    }
}
