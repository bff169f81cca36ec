/*
 * Measures how often a player calls when facing a flop raise. Every hand flagged FlopFacingRaise
 * is an opportunity, and those also flagged FlopFacingRaiseCall are calls. Value is calls over
 * opportunities, and two Interlocked counters hold all the state.
 */
using System.Threading;



namespace SelvoLio.HM3

{
    public class StatFlopvsRaiseCall : StatBase

    {

        private int actionopporunitycount = 0;

        private int actioncount = 0;



        public override void ProcessPlayerHand(HM3PlayerHand playerhand)

        {

            if (playerhand.FlopFacingRaise)

            {

                // Interlocked.Increment keeps concurrent calls from losing counts.
                Interlocked.Increment(ref this.actionopporunitycount);



                // The call flag is read only for hands facing a raise, so calls can never exceed
                // opportunities.
                if (playerhand.FlopFacingRaiseCall)

                {

                    Interlocked.Increment(ref this.actioncount);

                }

            }

        }



        public override string Header

        {

            get { return "Call vs. R"; }

        }





        public override string SearchTerms

        {

            get { return "FlopvsRaiseCall"; }

        }



        public override string UserStatname

        {

            get { return "Flop Call vs. Raise %"; }

        }





        public override StatCategories Category

        {

            get { return StatCategories.Flop; }

        }



        public override string NumericalSortKey1

        {

            get { return "2o-MA7A7A8"; }

        }



        public override string HeaderMouseOverText

        {

            get { return "Flop Call vs. Raise"; }

        }



        public override string MouseOverText

        {

            // Prints opportunities then calls, e.g. "6 / 3".
            get { return "Flop Call vs. Raise Decisions (%)\r\n\r\n" + this.actionopporunitycount.ToString() + " / " + this.actioncount.ToString(); }

        }

        public override object Value

        {

            // 3 calls in 6 opportunities gives 0.5m, a fraction for the Percentage data type. No
            // opportunities gives decimal.MinValue.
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

            // The new instance does not copy this one's counts.
            return new StatFlopvsRaiseCall();

        }

    }

}
