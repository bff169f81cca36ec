/*
 * Computes a ratio for hands where the player saw the river and called there. The numerator is an
 * adjusted winnings figure taken only from winning hands, and the denominator is the total amount
 * called on the river across all such hands. Each processed hand adds to two running double
 * totals, and Value divides them.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRiverCallEff : StatBase
    {
        double RiverCallAmountInCents;
        double NetAmountWonInCents2;
        int CallRiverHands;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.SawRiver || !playerhand.CallRiver)
                return;

            Interlocked.Increment(ref CallRiverHands);
            // Interlocked has no add for double, so each total is updated in a read, compute and
            // CompareExchange loop that retries if another thread changed the field in between.
            double oldvalue, newvalue;
            do
            {
                oldvalue = RiverCallAmountInCents;
                newvalue = oldvalue + playerhand.RiverCallAmountInCents;
            } while (oldvalue != Interlocked.CompareExchange(ref RiverCallAmountInCents, newvalue, oldvalue));

            // Every river call adds to the denominator, but only hands with a positive
            // NetAmountWon add to the numerator.
            if (playerhand.NetAmountWon <= 0)
                return;

            do
            {
                oldvalue = NetAmountWonInCents2;
                // For example, a net win of 500, rake of 50, TotalAmountWagered of 3 (300 after
                // the multiply) and a river call of 200 add 650.
                newvalue = oldvalue + playerhand.NetAmountWonInCents + playerhand.HandRakeAmountInCents + (double)playerhand.TotalAmountWagered * 100 - playerhand.RiverCallAmountInCents;
            } while (oldvalue != Interlocked.CompareExchange(ref NetAmountWonInCents2, newvalue, oldvalue));
        }

        public override string Header
        {
            get { return "RiverCallEff"; }
        }

        public override string SearchTerms
        {
            get { return "riveraidable"; }
        }

        public override string UserStatname
        {
            get { return "RAIF"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "102"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "River Aggression Factor"; }
        }

        public override string MouseOverText { get { return "RiverCallAmountInCents = " + RiverCallAmountInCents.ToString() + " NetAmountWonInCents2 = " + NetAmountWonInCents2.ToString(); } }

        public override object Value
        {
            get
            {
                // Returns -1 when nothing was called. With only the hand above, 650 / 200 gives
                // 3.25.
                if (RiverCallAmountInCents > 0)
                    return (decimal)NetAmountWonInCents2 / (decimal)RiverCallAmountInCents;
                else
                    return -1m;
            }
        }

        public override object Denominator
        {
            get { return RiverCallAmountInCents; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Decimal; }
        }

        public override object Clone()
        {
            return new StatRiverCallEff();
        }
    }
}
