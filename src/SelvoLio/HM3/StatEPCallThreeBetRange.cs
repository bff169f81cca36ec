/*
 * Builds one early-position figure as the product of two rates: how often the player raises when
 * given the chance, and how often they call when answering a three-bet. ProcessPlayerHand first
 * counts raise chances and raises in unopened or limped pots. It then counts three-bets faced and
 * answered, and calls among them. Value multiplies the two ratios, while Denominator and
 * MouseOverText expose the four raw counts. Clone starts from zeroed counters.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEPCallThreeBetRange : StatBase
    {
        /// <summary>
        /// Playable early-position hands in unopened or limped pots where stack sizes allow both an
        /// open raise and a three-bet.
        /// </summary>
        private int _hands_PFR;
        /// <summary>
        /// Those same chances in which the first preflop action is "R". This count is always a
        /// subset of the one above.
        /// </summary>
        private int _hands_PFR_threebet;
        /// <summary>
        /// Counts every faced three-bet that the player answered by folding, calling or raising. It
        /// is the divisor of the call rate.
        /// </summary>
        private int _hands_FoldThreeBet;
        /// <summary>
        /// Hands that called the three-bet. Any such hand also satisfies the check that feeds the
        /// answered count, so this count stays at or below it.
        /// </summary>
        private int _hands_CallThreeBet;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This block runs for every early-position hand, before the playable check, so raises
            // and opportunities apply the playable check themselves.
            if (playerhand.Position == PositionType.EarlyPosition)
            {
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
                    playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                    playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    // The raise count needs a first action of "R" and the same playable and
                    // stack-size checks that gate the opportunity count below, so it is
                    // limited to those opportunities.
                    if (playerhand.PreFlopActionsString.StartsWith("R") && playerhand.IsHandPlayable && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                        Interlocked.Increment(ref _hands_PFR_threebet);

                    if (playerhand.IsHandPlayable && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                        Interlocked.Increment(ref _hands_PFR);
                }
            }

            // Unplayable hands, non-early seats and hands with no three-bet faced stop here. The
            // raise-chance counting above has already run for them.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition || !playerhand.FacingPreFlopThreeBet)
                return;

            if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                Interlocked.Increment(ref _hands_FoldThreeBet);

            if (!playerhand.CalledPreFlopThreeBet)
                return;

            Interlocked.Increment(ref _hands_CallThreeBet);
        }

        public override string Header
        {
            get { return "EP Call 3B %"; }
        }

        public override string SearchTerms
        {
            get { return "EP,call,3b,3-bet,3-bet,threebet,"; }
        }

        public override string UserStatname
        {
            get { return "Call EP 3B %"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "19"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "PFR * Fold3B / EP FACING 3B * call 3B"; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    "Break-down: EP hooverUpCount * fold3B% / EP faced3B * call3B%" + System.Environment.NewLine +
                    "Break-down: " + _hands_CallThreeBet.ToString() + " / " + _hands_FoldThreeBet.ToString()
                    + " * " + _hands_PFR_threebet.ToString() + " / " + _hands_PFR.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // If either divisor is zero, the method returns 0M, so an empty sample reads as
                // zero.
                if (_hands_FoldThreeBet <= 0 || _hands_PFR <= 0)
                    return 0M;

                // Example: 3 calls out of 10 answered three-bets, and 30 raises in 100 chances,
                // give 0.3 × 0.3 = 0.09.
                return ((decimal)_hands_CallThreeBet * 1.0M / _hands_FoldThreeBet) * ((decimal)_hands_PFR_threebet * 1.0M / _hands_PFR);
            }
        }

        public override object Denominator
        {
            // The two numerators come first (calls, then raises), followed by their divisors
            // (answered three-bets, then chances), all as decimals.
            get { return new System.Tuple<decimal, decimal, decimal, decimal>((decimal)_hands_CallThreeBet * 1.0M, (decimal)_hands_PFR_threebet * 1.0M, (decimal)_hands_FoldThreeBet * 1.0M, (decimal)_hands_PFR * 1.0M); }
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
            return new StatEPCallThreeBetRange();
        }
    }
}
