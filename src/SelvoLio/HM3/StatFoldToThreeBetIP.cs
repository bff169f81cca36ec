/*
 * Measures how often a player folds to a preflop three-bet that came from the cutoff or the
 * button, while the player is not in the small blind. ProcessPlayerHand filters each hand, counts
 * an opportunity for those that pass and a fold when the player folded, and Value divides the two
 * counters. The OOP stat's filter is the exact complement of this one, so each hand facing a
 * three-bet is counted by one of the two.
 */
using System;
using System.Linq;
using SelvoLio.HM3;
using System.Threading;



namespace SelvoLio.HM3
{
    public class StatFoldToThreeBetIP : StatBase
    {
        private Int32 foldsToThreeBet = 0;
        private Int32 facingThreeBet = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // exit off conditions not valid for stat
            if (!playerhand.FacingPreFlopThreeBet)
                return;
            // Small blind hands are left out here even when the three-bettor sits on the cutoff or
            // button; the OOP stat counts them instead.
            if (playerhand.Position == PositionType.SmallBlind)
                return;
            // FirstThreeBetPositionType is compared as a short, so the enum values are cast. Both
            // tests must hold to skip: a three-bet from the button passes, while one from the big
            // blind returns.
            if (playerhand.FirstThreeBetPositionType != (short)PositionType.Cutoff && playerhand.FirstThreeBetPositionType != (short)PositionType.Button)
                return;



            // Atomic increment, so concurrent calls do not lose counts; a fold is only counted
            // below after this opportunity.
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
                return "Fold to ThreeBet IP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return  "MP, EP, CO, CutOff, Button, three bet, 3bet, three bet folds, folds to 3bet, hj, hijack, in position, ip";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Folds to Opponent <u>T</u>hreeBet <u>I</u>n <u>P</u>osition";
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
                return "A-Fold to 3Bet IP";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold To Opponent ThreeBet IP from CO or BTN";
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
                // Example: 2 folds over 8 opportunities returns 0.25. With none, decimal.MinValue
                // is returned rather than dividing by zero.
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

        public override object Clone()
        {
            return new StatFoldToThreeBetIP();
        }

    }
}
