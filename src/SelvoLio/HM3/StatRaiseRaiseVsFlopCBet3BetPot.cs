/*
 * Counts, within three-bet pots, how often a player who faced a flop continuation bet, bet or
 * raised on the flop, and did not check it opens the flop action string with "R". A pot counts as
 * three-bet when the player either made a three-bet or faced one. ProcessPlayerHand filters and
 * atomically increments the two counters, and Value divides numerator by denominator as a decimal.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatRaiseRaiseVsFlopCBet3BetPot : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The preflop test passes when either three-bet flag is true, so a player who only
            // faced a three-bet still qualifies; only hands with both flags false are dropped.
            if (!playerhand.FacingFlopContinuationBet || ((!playerhand.DidThreeBet) && (!playerhand.FacingPreFlopThreeBet)) || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1)
                return;
            System.Threading.Interlocked.Increment(ref _denominator);

            // Only the first character is checked, so a raise later in the flop string adds
            // nothing to the numerator.
            if (!playerhand.FlopActionsString.StartsWith("R"))
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header { get { return "R-FlopCbet 3Bet Pot"; } }
        public override string SearchTerms { get { return "r-flopcbet 3bet pot"; } }
        public override string UserStatname { get { return "Raise Raise vs C-Bet on Flop 3Bet Pot"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { get { return "0032"; } }
        public override string HeaderMouseOverText { get { return "% of C-Bets Raised by Initiative player after 3bet preflop"; } }
        public override string MouseOverText { get { return "Raises vs flopcbet in 3bet pot"; } }

        public override object Value
        {
            get
            {
                // For example, 3 raises in 6 qualifying hands gives 0.5; with no qualifying hands
                // the result is decimal.MinValue.
                return (_denominator > 0) ? Convert.ToDecimal(_numerator) * 1.0M / Convert.ToDecimal(_denominator) : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return _denominator;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The clone starts from zero rather than copying the counters.
            return new StatRaiseRaiseVsFlopCBet3BetPot();
        }
    }
}
