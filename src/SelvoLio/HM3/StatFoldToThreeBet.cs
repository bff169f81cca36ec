/*
 * Measures how often a player folds when facing a preflop three-bet, as folds over opportunities.
 * ProcessPlayerHand takes one hand at a time and updates two shared counters. Value, Denominator
 * and MouseOverText then read those counters, so they reflect every hand processed up to that
 * point.
 */
using System;
using SelvoLio.HM3;
using System.Threading;



namespace SelvoLio.HM3
{
    public class StatFoldToThreeBet : StatBase
    {
        /// <summary>
        /// Numerator: hands among the counted opportunities in which the player folded. It never
        /// exceeds facingThreeBet, since it is raised only after that one for the same hand.
        /// </summary>
        private Int32 foldsToThreeBet = 0;
        private Int32 facingThreeBet = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // exit off conditions not valid for stat
            if (!playerhand.FacingPreFlopThreeBet)
                return;


            // Interlocked keeps the increment atomic, so hands processed on several threads at
            // once do not lose counts.
            Interlocked.Increment(ref this.facingThreeBet);

            // exit off conditions not valid for stat
            if (!playerhand.FoldedToPreFlopThreeBet)
                return;


            Interlocked.Increment(ref this.foldsToThreeBet);

        }


        public override string Header
        {
            get
            {
                return "Fold to ThreeBet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "three bet, 3bet, three bet folds, folds to 3bet";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Folds to Opponent <u>T</u>hreeBet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsThreeBet;   // Stats tab header
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "A-Fold to 3Bet";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold To A ThreeBet";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Folds / Opportunities<br/> Folds:  " + foldsToThreeBet.ToString() + "<br/>Opportunities: " + facingThreeBet.ToString();
            }
        }


        public override object Value
        {
            get
            {
                // Returns a decimal fraction, not a percentage: 3 folds over 12 opportunities
                // gives 0.25. With no opportunities it returns decimal.MinValue instead of
                // dividing by zero.
                if (facingThreeBet > 0)
                    return (decimal)((decimal)foldsToThreeBet * (decimal)1.0 / (decimal)facingThreeBet);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return this.facingThreeBet; }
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
        /// Returns a fresh instance with both counters at zero; the counts of this object are not
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new StatFoldToThreeBet();
        }

    }
}
