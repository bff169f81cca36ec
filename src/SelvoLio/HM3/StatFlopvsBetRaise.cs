/*
 * Measures how often a player raises when facing a flop bet, counting only hands where stack sizes
 * left a raise open. Each qualifying hand adds an opportunity, and those flagged
 * FlopFacingBetRaise add a raise. Value is raises over opportunities, and the two Interlocked
 * counters are the only state.
 */
using System.Threading;



namespace SelvoLio.HM3

{
    public class StatFlopvsBetRaise : StatBase

    {

        private int actionopporunitycount = 0;

        private int actioncount = 0;



        public override void ProcessPlayerHand(HM3PlayerHand playerhand)

        {

            // CheckFlop decides which stack flag applies. When it is true,
            // NoFlopSecondRaisePossibleDueToStackSizes decides; otherwise
            // NoFlopFirstRaisePossibleDueToStackSizes does. A hand facing a bet is left out of
            // both counters if the chosen flag is set.
            if (playerhand.FlopFacingBet && !((playerhand.CheckFlop && playerhand.NoFlopSecondRaisePossibleDueToStackSizes) || (!playerhand.CheckFlop && playerhand.NoFlopFirstRaisePossibleDueToStackSizes)))

            {

                Interlocked.Increment(ref this.actionopporunitycount);



                if (playerhand.FlopFacingBetRaise)

                {

                    Interlocked.Increment(ref this.actioncount);

                }

            }

        }



        public override string Header

        {

            get { return "Raise vs. B"; }

        }





        public override string SearchTerms

        {

            get { return "FlopvsBetRaise"; }

        }



        public override string UserStatname

        {

            get { return "Flop Raise vs. Bet %"; }

        }





        public override StatCategories Category

        {

            get { return StatCategories.Flop; }

        }



        public override string NumericalSortKey1

        {

            get { return "2o-XPA2A3A6"; }

        }



        public override string HeaderMouseOverText

        {

            get { return "Flop Raise vs. Bet"; }

        }



        public override string MouseOverText

        {

            // Opportunities are printed before raises, e.g. "10 / 1".
            get { return "Flop Raise vs. Bet Decisions (%)\r\n\r\n" + this.actionopporunitycount.ToString() + " / " + this.actioncount.ToString(); }

        }

        public override object Value

        {

            // For example, 1 raise in 10 opportunities gives 0.1m. With none, decimal.MinValue is
            // returned.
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

            // Returns a fresh instance whose counters start at zero.
            return new StatFlopvsBetRaise();

        }

    }

}
