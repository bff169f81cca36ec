/*
 * Averages the all-in equity over hands that went all in preflop. Hands on other streets, and
 * those whose equity is -1000, are skipped. Each remaining hand raises PreflopAllInHands and adds
 * its equity to TotalEv. Value truncates TotalEv to an int, divides it by 1000 and then by the
 * hand count.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatAllinPreflopEV : StatBase
    {
        double TotalEv = 0;
        int PreflopAllInHands = 0;

        public override string Header
        {
            get { return "PRE AI EV"; }
        }

        public override string SearchTerms
        {
            get { return "PREFLOP ALLIN EV"; }
        }

        public override string UserStatname
        {
            get { return "All-in Preflop EV"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }

        public override string NumericalSortKey1
        {
            get { return "D.AE4"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "All In Preflop EV";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Total EV:" + TotalEv.ToString() +
                       " Total Preflop AI Hands: " + PreflopAllInHands.ToString();
            }
        }

        public override object Value
        {
            get { 
                // Example: a total of 2400.9 truncates to 2400, giving 2.4, and over 4 hands that
                // is 0.6. Zero hands yield decimal.MinValue rather than a division by zero.
                return PreflopAllInHands > 0 ? 
                            (decimal)((int)TotalEv) / 1000.0M / PreflopAllInHands
                            : decimal.MinValue;}
        }

        public override object Denominator
        {
            get {
                return PreflopAllInHands;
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
            // Only preflop all-ins pass; flop and turn all-ins are taken up by the separate
            // per-street stats.
            if (playerhand.StreetWentAllIn != StreetType.Preflop) { return; }
            if (playerhand.EquityPCTWhenAllin == -1000) { return; }
            // The count is raised before the total is added, and both come after the two filters,
            // so every counted hand also adds its equity.
            Interlocked.Increment(ref PreflopAllInHands);
            double oldvalue;
            double newvalue;
            // Compare-and-swap retry loop: if another thread updated TotalEv between the read and
            // the exchange, the values differ and the addition is redone on the fresh total.
            do
            {
                oldvalue = TotalEv;
                newvalue = oldvalue + playerhand.EquityPCTWhenAllin;
            } while (oldvalue != System.Threading.Interlocked.CompareExchange(ref TotalEv, newvalue, oldvalue));
        }

        public override object Clone()
        {
            // The clone does not copy the accumulated total or count; it starts from zero.
            return new StatAllinPreflopEV();
        }
    }
}
