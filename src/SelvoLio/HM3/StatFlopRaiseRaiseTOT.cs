/*
 * Counts how often a flop action string is raised right after its first bet, whether that bet
 * opens the string or follows a leading check. It reports raises divided by those opportunities.
 * Two zero-started counters, bumped with Interlocked.Increment so concurrent ProcessPlayerHand
 * calls add up, are the only state.
 */
using System;



using System.Threading;



namespace SelvoLio.HM3

{
    public class StatFlopRaiseRaiseTOT : StatBase

    {

        private int actionopporunitycount = 0;

        private int actioncount = 0;



        public override void ProcessPlayerHand(HM3PlayerHand playerhand)

        {

            // Strings beginning with B are handled here and never reach the KB branch, so no hand
            // is counted twice.
            if (playerhand.FlopActionsString.StartsWith("B") && playerhand.FlopActionsString.Length > 1)

            {

                Interlocked.Increment(ref actionopporunitycount);


                if (playerhand.FlopActionsString.StartsWith("BR"))

                {

                    Interlocked.Increment(ref actioncount);

                }

            }

            else if (playerhand.FlopActionsString.StartsWith("KB") && playerhand.FlopActionsString.Length > 2)

            {

                // A leading check then bet needs a third action to count. "KB" alone is skipped,
                // "KBC" is an opportunity only, and "KBR" is both an opportunity and a raise.
                Interlocked.Increment(ref actionopporunitycount);


                if (playerhand.FlopActionsString.StartsWith("KBR"))

                {

                    Interlocked.Increment(ref actioncount);

                }

            }

        }



        public override string Header

        {

            get { return "RR"; }

        }





        public override string SearchTerms

        {

            get { return "FlopRaiseRaiseTOT"; }

        }



        public override string UserStatname

        {

            get { return "Flop Raise / Raise (% TOT)"; }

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

            get { return "Flop % Raise / Raise (% Total)"; }

        }



        public override string MouseOverText

        {

            // Opportunities are printed before raises, so "5 / 2" means 2 raises out of 5 chances.
            get { return "Flop Actions % Raise / Raise (TOT)\r\n\r\n" + this.actionopporunitycount.ToString() + " / " + this.actioncount.ToString(); }

        }

        public override object Value

        {

            // Returns a fraction, such as 2 / 5 = 0.4m. decimal.MinValue marks a stat with no
            // opportunities yet, which avoids a division by zero.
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

            // A clone starts from zero counts and does not carry over what this instance has seen.
            return new StatFlopRaiseRaiseTOT();

        }

    }

}
