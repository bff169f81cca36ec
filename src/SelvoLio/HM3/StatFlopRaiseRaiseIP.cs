/*
 * Counts, over the hands passed to ProcessPlayerHand, how often a flop action string that opens
 * with a bet and goes on is raised right after that bet. It reports raises divided by those
 * opportunities as Value. The two counters are the only state: they start at zero, only grow, and
 * the display properties read them without locking.
 */
using System;



using System.Threading;



namespace SelvoLio.HM3

{
    public class StatFlopRaiseRaiseIP : StatBase

    {

        private int actionopporunitycount = 0;

        private int actioncount = 0;



        public override void ProcessPlayerHand(HM3PlayerHand playerhand)

        {

            // An opportunity needs a leading B plus at least one more action. "B" alone is
            // skipped, "BC" counts as an opportunity only, and "BR" or "BRC" count as both.
            if (playerhand.FlopActionsString.StartsWith("B") && playerhand.FlopActionsString.Length > 1)

            {

                // Interlocked.Increment keeps concurrent calls from losing counts on the shared
                // fields.
                Interlocked.Increment(ref actionopporunitycount);


                if (playerhand.FlopActionsString.StartsWith("BR"))

                {

                    Interlocked.Increment(ref actioncount);

                }

            }

        }





        public override string Header

        {

            get { return "Raise"; }

        }





        public override string SearchTerms

        {

            get { return "FlopRaiseRaiseIP"; }

        }



        public override string UserStatname

        {

            get { return "Flop Raise / Raise (% IP)"; }

        }





        public override StatCategories Category

        {

            get { return StatCategories.Flop; }

        }



        public override string NumericalSortKey1

        {

            get { return "2o-RsA3A3A4Is6Gc1"; }

        }



        public override string HeaderMouseOverText

        {

            get { return "Flop % Raise / Raise (% IP)"; }

        }



        public override string MouseOverText

        {

            // The tooltip prints opportunities first, then raises, so "4 / 1" means one raise in
            // four chances.
            get { return "Flop Actions % Raise / Raise (IP)\r\n\r\n" + this.actionopporunitycount.ToString() + " / " + this.actioncount.ToString(); }

        }

        public override object Value

        {

            // Value is a fraction, not scaled by 100: 1 raise in 4 gives 0.25m. With no
            // opportunities, decimal.MinValue is returned instead of dividing by zero.
            get { return (this.actionopporunitycount > 0 ? (decimal)this.actioncount * 1.0m / (decimal)this.actionopporunitycount : decimal.MinValue); }

        }

        public override object Denominator

        {

            get { return this.actionopporunitycount; }

        }

        public override StatAggregators Aggregator

        {

            get { return StatAggregators.Average; }

        }

        public override StatDataTypes DataType

        {

            get { return StatDataTypes.Percentage; }

        }



        public override object Clone()

        {

            // The clone starts with both counters at zero rather than copying the current counts.
            return new StatFlopRaiseRaiseIP();

        }

    }

}
