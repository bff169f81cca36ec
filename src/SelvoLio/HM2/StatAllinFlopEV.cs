/*
 * Averages the equity a player held when getting all in on the flop. Each flop all-in hand whose
 * EquityPCTWhenAllin is not -1000 raises FlopAllInHands and adds that equity to TotalEv through a
 * compare-and-swap loop. Value then scales the total down by 1000 and divides it by the count.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatAllinFlopEV : StatBase
    {
        double TotalEv = 0;
        int FlopAllInHands = 0;

        public override string Header
        {
            get { return "FLOP AI EV"; }
        }

        public override string SearchTerms
        {
            get { return "FLOP ALLIN EV"; }
        }

        public override string UserStatname
        {
            get { return "All-in Flop EV"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }

        public override string NumericalSortKey1
        {
            get { return "D.AE6"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "All-in EV on the Flop";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Total EV:" + TotalEv.ToString() +
                       " Hands all-in on the Flop: " + FlopAllInHands.ToString();
            }
        }

        public override object Value
        {
            get { 
                // TotalEv is truncated to a whole number before the decimal math. Example:
                // equities 550.4 and 710 sum to 1260.4, truncate to 1260, become 1.26 and then
                // 0.63 over 2 hands. With no counted hands the result is decimal.MinValue.
                return FlopAllInHands > 0 ? 
                            (decimal)((int)TotalEv) / 1000.0M / FlopAllInHands
                            : decimal.MinValue;}
        }

        public override object Denominator
        {
            get {
                return FlopAllInHands;
            }
        }

        public override StatAggregators Aggregator
        {
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get {
                return StatDataTypes.Percentage;
            }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both filters run before the increment, so the count and the total take in the same
            // set of hands.
            if (playerhand.StreetWentAllIn != StreetType.Flop) { return; }
            if(playerhand.EquityPCTWhenAllin == -1000) { return; }
            Interlocked.Increment(ref FlopAllInHands);
            double oldvalue;
            double newvalue;
            // The double total is added without a lock: the new sum is written only if TotalEv
            // still equals the value read, and otherwise the read and add are repeated.
            do
            {
                oldvalue = TotalEv;
                newvalue = oldvalue + playerhand.EquityPCTWhenAllin;
            } while (oldvalue != System.Threading.Interlocked.CompareExchange(ref TotalEv, newvalue, oldvalue));
        }

        public override object Clone()
        {
            // Returns an empty instance rather than a copy, with TotalEv and the count at zero.
            return new StatAllinFlopEV();
        }
    }
}
