/*
 * Counts, within four-bet pots, how often a player who faced a flop continuation bet, bet or
 * raised on the flop, and did not check it opens the flop action string with "R". A pot counts as
 * four-bet when the player made a four-bet or faced one. Qualifying hands atomically raise the
 * denominator, and those starting with "R" also raise the numerator; Value reports their decimal
 * ratio.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatRaiseRaiseVsFlopCBet4BetPot : StatBase
    {
        private int _denominator = 0;
        private int _numerator = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The preflop test passes if either four-bet flag is set; a hand that also has a
            // three-bet flag set satisfies the three-bet-pot filter too, so it can be counted by
            // both stats.
            if (!playerhand.FacingFlopContinuationBet || ((!playerhand.DidFourBet) && (!playerhand.FacingPreFlopFourBet)) || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1)
                return;
            System.Threading.Interlocked.Increment(ref _denominator);

            // A flop string whose "R" appears only after the first position is counted in the
            // denominator alone.
            if (!playerhand.FlopActionsString.StartsWith("R"))
                return;
            System.Threading.Interlocked.Increment(ref _numerator);
        }

        public override string Header { get { return "R-FlopCbet 4Bet Pot"; } }
        public override string SearchTerms { get { return "r-flopcbet 4bet pot"; } }
        public override string UserStatname { get { return "Raise Raise vs C-Bet on Flop 4Bet Pot"; } }
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { get { return "0032"; } }
        public override string HeaderMouseOverText { get { return "% of C-Bets Raised by Initiative player after 4bet preflop"; } }
        public override string MouseOverText { get { return "Raises vs flopcbet in 4bet pot"; } }

        public override object Value
        {
            get
            {
                // For example, 2 raises in 10 qualifying hands gives 0.2; zero qualifying hands
                // gives decimal.MinValue.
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
            // Returns a new instance with empty counters.
            return new StatRaiseRaiseVsFlopCBet4BetPot();
        }
    }
}
