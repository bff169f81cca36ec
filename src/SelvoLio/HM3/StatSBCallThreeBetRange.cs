/*
 * Produces one figure by multiplying two separately tracked rates: how often the small blind
 * raises when no one has raised yet, and how often it calls a three-bet it responded to.
 * ProcessPlayerHand only considers playable small-blind hands where stacks allow both a raise and
 * a three-bet. Each such hand can update up to four counters. Value combines the counters,
 * Denominator hands all four raw counts over as a tuple, and MouseOverText shows them.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBCallThreeBetRange : StatBase
    {
        /// <summary>
        /// Hands where the action facing the player was unopened, one limper or two or more
        /// limpers.
        /// </summary>
        private int raiseOpportunities;
        private int raised;
        /// <summary>
        /// Three-bets faced where the hand shows a fold, call or reraise flag; a three-bet with
        /// none of these set is left out.
        /// </summary>
        private int respondedToThreeBet;
        private int calledThreeBet;
        /// <summary>
        /// Processes a player's hand and extracts data specific to that hand
        /// </summary>
        /// <param name="playerhand">The <see cref="PlayerHand"/> to extract data from</param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand failing any check updates no counter, so both rates come from the same
            // filtered set of hands.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.SmallBlind || playerhand.NoPfrPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
            {
                return;
            }
            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                Interlocked.Increment(ref raiseOpportunities);
                if (playerhand.DidPfr)
                {
                    Interlocked.Increment(ref raised);
                }
            }
            // The raise counters above were updated whether or not a three-bet follows, so the two
            // ratios can rest on different numbers of hands.
            if (!playerhand.FacingPreFlopThreeBet)
            {
                return;
            }
            if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
            {
                Interlocked.Increment(ref respondedToThreeBet);
            }
            // A call also passed the check above, so calledThreeBet never exceeds
            // respondedToThreeBet.
            if (!playerhand.CalledPreFlopThreeBet)
            {
                return;
            }
            Interlocked.Increment(ref calledThreeBet);
        }
        public override string Header
        {
            get
            {
                return ProtectedStrings.Get(331114);
            }
        }
        public override string SearchTerms
        {
            get
            {
                return ProtectedStrings.Get(111498);
            }
        }
        public override string UserStatname
        {
            get
            {
                return ProtectedStrings.Get(331156);
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsThreeBet;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return ProtectedStrings.Get(111682);
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return ProtectedStrings.Get(331204);
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Prints calls, responses, raises and raise opportunities in that order, each
                // after a looked-up label.
                return ProtectedStrings.Get(331416) + this.calledThreeBet.ToString() + ProtectedStrings.Get(331462) + this.respondedToThreeBet.ToString() + ProtectedStrings.Get(331504) + this.raised.ToString() + ProtectedStrings.Get(331540) + this.raiseOpportunities.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // Unlike the sibling stats, a zero denominator gives 0 rather than
                // decimal.MinValue. For example, 4 calls of 10 responses and 20 raises of 80
                // opportunities give 0.4 × 0.25 = 0.1.
                return (this.respondedToThreeBet <= 0 || this.raiseOpportunities <= 0) ? 0M : ((decimal)this.calledThreeBet * 1.0m / this.respondedToThreeBet * ((decimal)this.raised * 1.0m / this.raiseOpportunities));
            }
        }
        public override object Denominator
        {
            get
            {
                // The tuple order is calls, raises, responses, raise opportunities, which differs
                // from the order MouseOverText prints. Code reading Item1 to Item4 must follow
                // this order.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)this.calledThreeBet * 1.0m, (decimal)this.raised * 1.0m, (decimal)this.respondedToThreeBet * 1.0m, (decimal)this.raiseOpportunities * 1.0m);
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
            // New instance with all four counters at zero.
            return new StatSBCallThreeBetRange();
        }
    }
}
