/*
 * Computes a currency figure from river calls: the summed final pot sizes of winning hands minus
 * the summed river call amounts of all calling hands, converted from cents. Both totals are
 * doubles shared across calls and updated with compare-exchange loops. Value reads them, and
 * because the stat is aggregated by Sum it reports no denominator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCallNetDollars : StatBase
    {
        double RiverCallAmountInCents;
        double FinalPotSizeInCents;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.SawRiver || !playerhand.CallRiver)
                return;

            double oldvalue, newvalue;
            // This retry loop takes the place of an atomic add, which Interlocked lacks for
            // double. If another thread writes the total after it was read, CompareExchange
            // returns a different value and the sum is recomputed.
            do
            {
                oldvalue = RiverCallAmountInCents;
                newvalue = oldvalue + playerhand.RiverCallAmountInCents;
            } while (oldvalue != Interlocked.CompareExchange(ref RiverCallAmountInCents, newvalue, oldvalue));

            // Losing and break-even hands still add their river call to the cost side but add
            // nothing to the pot side.
            if (playerhand.NetAmountWon <= 0)
                return;

            do
            {
                oldvalue = FinalPotSizeInCents;
                newvalue = oldvalue + playerhand.FinalPotSizeInCents;
            } while (oldvalue != Interlocked.CompareExchange(ref FinalPotSizeInCents, newvalue, oldvalue));
        }

        public override string Header
        {
            get { return "RiverCallND"; }
        }

        public override string SearchTerms
        {
            get { return "RiverCallNetDollars" ; }
        }

        public override string UserStatname
        {
            get { return "RCPND"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "104"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "River call profit/loss"; }
        }

        public override string MouseOverText { get { return "RiverCallAmountInCents = " + RiverCallAmountInCents.ToString() + " FinalPotSizeInCents = " + FinalPotSizeInCents.ToString(); } }

        public override object Value
        {
            get
            {
                // There is no -1 sentinel here, so with no hands it returns 0. For example, pots
                // of 1500 and calls of 400 give (1500 - 400) / 100 = 11.
                return (FinalPotSizeInCents - RiverCallAmountInCents) / 100;
            }
        }

        public override object Denominator
        {
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Currency; }
        }

        public override object Clone()
        {
            return new StatRiverCallNetDollars();
        }
    }
}
