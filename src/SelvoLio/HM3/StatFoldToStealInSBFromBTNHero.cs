using System;
using System.Linq;
using SelvoLio.HM3;
using System.Threading;



namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts how often the player in the small blind folds to a steal from the button, but only
    /// when the button raiser is listed in PokerManager's current player set as "name_site".
    /// </summary>
    public class StatFoldToStealInSBFromBTNHero : StatBase
    {
        private Int32 foldsToStealCount = 0;
        private Int32 facingStealCount = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // exit off conditions not valid for stat
            if (playerhand.Position != PositionType.SmallBlind)
                return;
            if (!playerhand.FacingSteal)
                return;
            if (playerhand.FirstRaiserPositionType != PositionType.Button)
                return;

            // The key must match the "name_site" format of CurrentPlayer entries exactly; with any
            // other separator or site spelling, no hand passes this check.
            if (PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + "_" + playerhand.PokerSite.ToString()) == false)
                return;



            // Interlocked keeps the counts exact if hands are processed on several threads; the
            // opportunity is counted before the fold check, so every fold is also an opportunity.
            Interlocked.Increment(ref this.facingStealCount);

            // exit off conditions not valid for stat
            if (!playerhand.FacingStealFolded)
                return;


            Interlocked.Increment(ref this.foldsToStealCount);

        }


        public override string Header
        {
            get
            {
                return "Fold to Steal in SB Hero";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "steal, vs, blind, button, as, sb";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Folds to Opponent Steal from <u>B</u>TN as the <u>S</u>mall <u>B</u>lind (<b>=n/a for heads up tables</b>)";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsSteal;   // Stats tab header
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "Fold to Steal in SB Hero";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold To A Steal in the Small Blind from The Button";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Folds / Opportunities<br/> Folds:  " + foldsToStealCount.ToString() + "<br/>Opportunities: " + facingStealCount.ToString();
            }
        }


        public override object Value
        {
            get
            {
                // With no opportunities, decimal.MinValue is returned in place of a ratio, which
                // avoids dividing by zero. Example: 3 folds over 12 opportunities gives 0.25.
                if (facingStealCount > 0)
                    return (decimal)((decimal)foldsToStealCount * (decimal)1.0 / (decimal)facingStealCount);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return this.facingStealCount; }
        }

        // number type
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// Returns a fresh instance with zero counts; accumulated counts are not copied.
        /// </summary>
        public override object Clone()
        {
            return new StatFoldToStealInSBFromBTNHero();
        }

    }
}
