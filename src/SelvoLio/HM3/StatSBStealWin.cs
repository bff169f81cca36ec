/*
 * Measures how often a small-blind steal wins the pot before the flop without further raising. The
 * opportunities in _d are small-blind first raises into an unopened pot. The wins in _n are those
 * hands where no flop was seen, the net result was positive and the player made no three-, four-
 * or five-bet. Each counted win is also written to the console.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBStealWin : StatBase
    {
        int _d = 0;
        int _n = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DidPfr is used directly as a bool here. The denominator is therefore the same set of
            // hands that StatSBSteal counts as successful steals.
            if (!(playerhand.DidPfr &&
                (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened) &&
                (playerhand.Position == PositionType.SmallBlind)))
                return;

            // The steal attempt is counted before any of the exclusions below are tested.
            Interlocked.Increment(ref _d);

            // Each of these checks alone stops the hand from counting as a win, so their order
            // does not change the result. For example, if the big blind three-bets, the small
            // blind four-bets and the big blind folds, the net amount is positive and no flop is
            // seen, but DidFourBet excludes the hand. A plain raise that gets folds wins and is
            // counted.
            if (playerhand.SawFlop)
                return;
            if (playerhand.NetAmountWon <= 0.0M)
                return;
            if (playerhand.DidThreeBet)
                return;
            if (playerhand.DidFourBet)
                return;
            if (playerhand.DidFiveBet)
                return;

            Interlocked.Increment(ref _n);

            // The running totals printed here are read straight from the fields after the
            // increment, so increments from other threads may already be included.
            Console.WriteLine(playerhand.GameTypeDescription + ", " + playerhand.HoleCards + ", " + playerhand.PreFlopActionsString);
            Console.WriteLine("Steal Wins(Actual,Opportunities) = " + _n + ", " + _d);
        }

        public override string Header
        {
            get
            {
                return "SB Stl Wn";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "SBStlWn";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "LeakBusterStatSBStlWn";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Steal;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "100090";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage SB Steal Wins";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Opportunities: " + _d.ToString() + ", Actual: " + _n.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Wins over steal attempts. With no attempts, decimal.MinValue is returned instead
                // of a fraction.
                if (_d > 0)
                    return (((decimal)_n) * 1.0M) / ((decimal)_d);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return _d;
            }
        }


        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            return new StatSBStealWin();
        }

    }
}
