/*
 * Averages the equity held at the moment of going all in on the turn. Only turn all-in hands whose
 * EquityPCTWhenAllin is not -1000 are counted. Each one adds its equity to TotalEv and raises
 * TurnAllInHands. Value is the whole-number part of TotalEv, divided by 1000 and then by the
 * number of hands.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatAllinTurnEV : StatBase
    {
        double TotalEv = 0;
        int TurnAllInHands = 0;

        public override string Header
        {
            get { return "TURN AI EV"; }
        }

        public override string SearchTerms
        {
            get { return "TURN ALLIN EV"; }
        }

        public override string UserStatname
        {
            get { return "All-in Turn EV"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }

        public override string NumericalSortKey1
        {
            get { return "D.AE7"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "All-in EV on the Turn";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Total EV:" + TotalEv.ToString() +
                       " Hands all-in on the Turn: " + TurnAllInHands.ToString();
            }
        }

        public override object Value
        {
            get { 
                // Example: equities 300, 900 and 450.7 total 1650.7, truncate to 1650, become 1.65
                // and then 0.55 across 3 hands. Without any counted hands decimal.MinValue is
                // returned.
                return TurnAllInHands > 0 ? 
                            (decimal)((int)TotalEv) / 1000.0M / TurnAllInHands
                            : decimal.MinValue;}
        }

        public override object Denominator
        {
            get {
                return TurnAllInHands;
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
            // The street test comes first, so river and earlier-street all-ins never reach the
            // equity check or either counter.
            if (playerhand.StreetWentAllIn != StreetType.Turn) { return; }
            if (playerhand.EquityPCTWhenAllin == -1000) { return; }
            // Incremented only after both filters pass, keeping the count matched to the hands
            // whose equity is in TotalEv.
            Interlocked.Increment(ref TurnAllInHands);
            double oldvalue;
            double newvalue;
            // Lock-free add on a double: it retries until CompareExchange finds TotalEv unchanged
            // since it was read, so concurrent hands do not overwrite each other's additions.
            do
            {
                oldvalue = TotalEv;
                newvalue = oldvalue + playerhand.EquityPCTWhenAllin;
            } while (oldvalue != System.Threading.Interlocked.CompareExchange(ref TotalEv, newvalue, oldvalue));
        }

        public override object Clone()
        {
            // A fresh zeroed instance is returned; nothing accumulated is copied.
            return new StatAllinTurnEV();
        }
    }
}
