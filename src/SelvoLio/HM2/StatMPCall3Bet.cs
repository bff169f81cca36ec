/*
 * Counts how often a middle-position player calls a preflop three-bet, out of all the times they
 * faced one, and reports the result as a percentage stat. ProcessPlayerHand updates the two
 * counters. Value, Denominator and MouseOverText read them afterwards. The counters use
 * Interlocked increments so that concurrent calls don't lose counts.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPCall3Bet : StatBase
    {
        /// <summary>
        /// Hands where the player was in middle position and faced a preflop three-bet; these are
        /// the stat's chances and its denominator.
        /// </summary>
        private int _potentialHands;
        /// <summary>
        /// The subset of those hands in which the player called the three-bet.
        /// </summary>
        private int _actualHands;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both conditions must hold before a hand counts as a chance; every other position is
            // ignored completely.
            if (playerhand.Position != PositionType.MiddlePosition || !playerhand.FacingPreflopThreeBet)
            {
                return;
            }

            //chance to do stat
            Interlocked.Increment(ref _potentialHands);
            //did stat
            if (!playerhand.CalledPreflopThreeBet)
            {
                return;
            }

            Interlocked.Increment(ref _actualHands);
        }

        public override string Header
        {
            get { return "MPCall3Bet"; }
        }

        public override string SearchTerms
        {
            get { return "key:ATSPercentage = inrange (decimaldivide(playerstats.HandsActuallyFaced, playerstats.Hands)*100, 10.01, 15)"; }
        }

        public override string UserStatname
        {
            get { return "% MP call 3-Bet"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "Jk"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Defensive Strategy"; }
        }

        public override string MouseOverText
        {
            get { return "Number of times " + _potentialHands.ToString() + " folded " + _actualHands.ToString(); }
        }

        public override object Value
        {
            // Ratio as a fraction, not multiplied by 100: 3 calls out of 12 chances gives 0.25.
            // With no chances it returns the most negative decimal instead of dividing by zero.
            get { return _potentialHands > 0 ? (decimal)_actualHands * 1.0M / (decimal)_potentialHands : new Decimal(-1, -1, -1, true, 0); }
        }

        public override object Denominator
        {
            get { return _potentialHands; }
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
            // The new instance starts with zero counts; this instance's tallies are not carried
            // over.
            return new StatMPCall3Bet();
        }
    }
}
