/*
 * Measures how often a player folds to a preflop three-bet when out of position, as folds over
 * opportunities. ProcessPlayerHand skips hands where the player is not in the small blind and the
 * three-bettor sat on the cutoff or button. It counts the rest as opportunities and counts folds
 * among them, and Value, Denominator and MouseOverText read the two counters.
 */
using System;
using System.Linq;
using SelvoLio.HM3;
using System.Threading;



namespace SelvoLio.HM3
{
    public class StatFoldToThreeBetOOP : StatBase
    {
        private Int32 foldsToThreeBet = 0;
        private Int32 facingThreeBet = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // exit off conditions not valid for stat
            if (!playerhand.FacingPreFlopThreeBet)
                return;
            // Skips only when both parts hold. A small blind hand therefore always counts,
            // whatever the three-bettor's position, and any other seat counts when the three-bet
            // came from outside cutoff and button. Example: big blind versus a button three-bet
            // returns here and is counted by the IP stat instead.
            if (playerhand.Position != PositionType.SmallBlind && (playerhand.FirstThreeBetPositionType == (short)PositionType.Cutoff || playerhand.FirstThreeBetPositionType == (short)PositionType.Button))
                return;



            // Atomic increment, so hands processed on several threads do not lose counts; a fold
            // is counted below only after this.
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
                return "Fold to ThreeBet OOP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "MP, EP, CO, CutOff, Button, three bet, 3bet, three bet folds, folds to 3bet, hj, hijack, out of position, blind, big blind, oop, small blind, sb, bb";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Folds to Opponent <u>T</u>hreeBet <u>O</u>ut of <u>P</u>osition = EPMP, HJ, <u>B</u>lind - SB or BB";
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
                return "A-Fold to 3Bet OOP";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold To Opponent ThreeBet from OOP positions, MP, EP, HJ, SB, BB";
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
                // Yields a fraction between 0 and 1: 5 folds over 20 opportunities gives 0.25.
                // Zero opportunities give decimal.MinValue instead of a division by zero.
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
            return new StatFoldToThreeBetOOP();
        }

    }
}
