/*
 * Measures how often a player folds when facing a flop bet. Each hand flagged FlopFacingBet is an
 * opportunity, and those also flagged FlopFacingBetFold are folds. Value is folds divided by
 * opportunities. The two counters, bumped with Interlocked.Increment, are the only state and are
 * read by the display properties without locking.
 */
using System.Threading;



namespace SelvoLio.HM3

{
    public class StatFlopvsBetFold : StatBase

    {

        private int actionopporunitycount = 0;

        private int actioncount = 0;



        public override void ProcessPlayerHand(HM3PlayerHand playerhand)

        {

            if (playerhand.FlopFacingBet)

            {

                Interlocked.Increment(ref this.actionopporunitycount);



                // The fold flag is only checked inside the facing-bet case, so a fold flag on a
                // hand without FlopFacingBet is ignored and folds never exceed opportunities.
                if (playerhand.FlopFacingBetFold)

                {

                    Interlocked.Increment(ref this.actioncount);

                }

            }

        }





        public override string Header

        {

            get { return "Fold vs. B"; }

        }





        public override string SearchTerms

        {

            get { return "FlopvsBetFold"; }

        }



        public override string UserStatname

        {

            get { return "Flop Fold vs. Bet %"; }

        }





        public override StatCategories Category

        {

            get { return StatCategories.Flop; }

        }



        public override string NumericalSortKey1

        {

            get { return "2o-XPA3A3A4I"; }

        }



        public override string HeaderMouseOverText

        {

            get { return "Flop Fold vs. Bet"; }

        }



        public override string MouseOverText

        {

            // Prints opportunities first, then folds, e.g. "12 / 3".
            get { return "Flop Fold vs. Bet Decisions (%)\r\n\r\n" + this.actionopporunitycount.ToString() + " / " + this.actioncount.ToString(); }

        }

        public override object Value

        {

            // Three folds out of twelve bets faced yields 0.25m. Zero opportunities yields
            // decimal.MinValue rather than a division by zero.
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

            // The copy starts with zero counts.
            return new StatFlopvsBetFold();

        }

    }

}
