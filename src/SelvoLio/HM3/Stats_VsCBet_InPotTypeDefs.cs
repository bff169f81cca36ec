/*
 * Defines six poker statistics that each measure, one player hand at a time, how often a player
 * took an action in the hands where they had the chance. Each ProcessPlayerHand filters the hand
 * and, if it passes, bumps an opportunity counter. Only after that can a second test bump a
 * success counter, so successes never exceed opportunities. Value divides the two counters as a
 * decimal fraction, and Denominator exposes the opportunity count. Counters change only through
 * Interlocked.Increment, so concurrent ProcessPlayerHand calls on one instance do not lose counts.
 */
using System.Windows.Forms;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Measures how often a player who faced a flop continuation bet in a four-bet pot answered by
    /// raising first and then calling.
    /// </summary>
    public class StatRaiseCallVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Opportunities: hands that passed the four-bet-pot filter. This is the ratio's
        /// denominator.
        /// </summary>
        private int raiseCallVsFlopCBet4BetPotCount = 0;
        /// <summary>
        /// Successes: qualifying hands whose flop action string begins with a raise followed by a
        /// call.
        /// </summary>
        private int raiseCallVsFlopCBet4BetPotSuccesses = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand qualifies only if every one of these holds. The player faced a flop c-bet.
            // Preflop, they either four-bet or faced a four-bet. On the flop they bet or raised,
            // did not check, and have at least two flop actions, which a raise-then-call needs.
            if (!playerhand.FacingFlopContinuationBet ||
                !((playerhand.DidFourBet || playerhand.FacingPreFlopFourBet) && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref raiseCallVsFlopCBet4BetPotCount);

            // Per the header hover text, the first character marks the raise and the second the
            // call. So "rc" counts as a success, while a string starting "cr" does not.
            if (!playerhand.FlopActionsString.StartsWith("rc"))
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref raiseCallVsFlopCBet4BetPotSuccesses);
            return;
        }

        public override string Header { get { return "R→C Flop CBet 4bet+ pot"; } }

        public override string SearchTerms { get { return "stat_vscbet 4bet rc raise call 25"; } }

        public override string UserStatname { get { return "rc_vscbet_4bet"; } }

        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { get { return "Facing CBet"; } }

        public override string HeaderMouseOverText { get { return "FacingFCBet && DidFP4B&&BetOrRaisedFlop&&!CheckFlop&&FlopAction>1chars && 1chars:Raise && 2chars:Call-WON<br>PLAYERDEFINEDSTAT_stat_vscbet_rc_4bet_mouseover"; } }

        public override string MouseOverText { get { return "By total number of hands played. S=success,"; } }

        public override object Value
        {
            get
            {
                // Returns a fraction, not a percentage. For example, 3 successes in 12 qualifying
                // hands gives 0.25. With no qualifying hands it returns decimal.MinValue rather
                // than dividing by zero, and callers see that value in place of a ratio.
                return raiseCallVsFlopCBet4BetPotCount > 0
                    ? (decimal)raiseCallVsFlopCBet4BetPotSuccesses * 1.0m / (decimal)raiseCallVsFlopCBet4BetPotCount
                    : decimal.MinValue;
            }
        }

        /// <summary>
        /// Boxed int, used by the aggregator to weight this ratio when results are combined by
        /// average.
        /// </summary>
        public override object Denominator { get { return raiseCallVsFlopCBet4BetPotCount; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Returns a new instance with both counters at zero. Tallies gathered so far are not
        /// carried over.
        /// </summary>
        public override object Clone()
        {
            return new StatRaiseCallVsFlopCBet4BetPot();
        }
    }

    /// <summary>
    /// Same raise-then-call measure as the four-bet version, restricted by the filter below to flop
    /// c-bets in pots with no preflop three-bet or four-bet.
    /// </summary>
    public class StatRaiseCallVsFlopCBetRaisedPot : StatBase
    {
        private int raiseCallVsFlopCBetRaisedPotCount = 0;
        private int raiseCallVsFlopCBetRaisedPotSuccesses = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The preflop clause skips a hand only when all four of its parts hold. Take a player
            // who did not raise first but faced a single raiser: the clause is false and the hand
            // continues. The flop parts mirror the four-bet version. The last line drops any hand
            // where the player three-bet, four-bet, or faced either.
            if (!playerhand.FacingFlopContinuationBet ||
                (!playerhand.DidPfr && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers && playerhand.PreFlopActionsString.Length <= 1) ||
                !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1 ||
                playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet || playerhand.DidFourBet || playerhand.FacingPreFlopFourBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref raiseCallVsFlopCBetRaisedPotCount);

            // Same success test as the four-bet version: the flop actions must begin with raise,
            // then call.
            if (!playerhand.FlopActionsString.StartsWith("rc"))
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref raiseCallVsFlopCBetRaisedPotSuccesses);
        }

        public override string Header { get { return ""; } }

        public override string SearchTerms { get { return ""; } }

        public override string UserStatname { get { return ""; } }

        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { get { return ""; } }

        public override string HeaderMouseOverText { get { return ""; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value
        {
            get
            {
                // A zero denominator yields decimal.MinValue. Otherwise the result is successes
                // over opportunities, e.g. 2 of 8 gives 0.25.
                return raiseCallVsFlopCBetRaisedPotCount > 0
                    ? (decimal)raiseCallVsFlopCBetRaisedPotSuccesses * 1.0m / (decimal)raiseCallVsFlopCBetRaisedPotCount
                    : decimal.MinValue;
            }
        }

        public override object Denominator { get { return raiseCallVsFlopCBetRaisedPotCount; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatRaiseCallVsFlopCBetRaisedPot();
        }
    }

    /// <summary>
    /// Measures how often a player five-bet preflop when the hand says they could.
    /// </summary>
    public class StatRaisedFourBet : StatBase
    {
        private int fiveBetCount = 0;
        private int couldFiveBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands flagged CouldFiveBet are counted at all, so the denominator is
            // opportunities, not hands played.
            if (!playerhand.CouldFiveBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref couldFiveBetCount);

            // Success comes straight from the DidFiveBet flag, checked only after the opportunity
            // was counted.
            if (!playerhand.DidFiveBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref fiveBetCount);
        }

        public override string Header { get { return ""; } }

        public override string HeaderMouseOverText { get { return ""; } }

        /// <summary>
        /// Built from the five-bet count followed by the opportunity count.
        /// </summary>
        public override string MouseOverText { get { return "" + fiveBetCount.ToString() + "" + couldFiveBetCount.ToString(); } }

        public override object Value
        {
            get
            {
                // For example, 1 five-bet out of 4 chances gives 0.25. With no chances it gives
                // decimal.MinValue.
                return couldFiveBetCount > 0
                    ? (decimal)fiveBetCount * 1.0m / (decimal)couldFiveBetCount
                    : decimal.MinValue;
            }
        }

        public override object Denominator { get { return couldFiveBetCount; } }

        public override StatCategories Category { get { return StatCategories.FourBetPlus; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override string SearchTerms { get { return ""; } }

        public override object Clone()
        {
            return new StatRaisedFourBet();
        }
    }

    /// <summary>
    /// Same shape as the five-bet stat one level lower: four-bets made over chances to four-bet.
    /// </summary>
    public class StatRaisedThreeBet : StatBase
    {
        private int fourBetCount = 0;
        private int couldFourBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Opportunity comes from CouldFourBet alone. Whether the player raised is tested only
            // after the count.
            if (!playerhand.CouldFourBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref couldFourBetCount);

            if (!playerhand.DidFourBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref fourBetCount);
        }

        public override string Header { get { return ""; } }

        public override string HeaderMouseOverText { get { return ""; } }

        /// <summary>
        /// Shows the four-bet count followed by the opportunity count.
        /// </summary>
        public override string MouseOverText { get { return "" + fourBetCount.ToString() + "" + couldFourBetCount.ToString(); } }

        public override object Value
        {
            get
            {
                // Fraction of four-bet chances taken, with decimal.MinValue when there were none.
                return couldFourBetCount > 0
                    ? (decimal)fourBetCount * 1.0m / (decimal)couldFourBetCount
                    : decimal.MinValue;
            }
        }

        public override object Denominator { get { return couldFourBetCount; } }

        public override StatCategories Category { get { return StatCategories.FourBetPlus; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override string SearchTerms { get { return ""; } }

        public override object Clone()
        {
            return new StatRaisedThreeBet();
        }
    }

    /// <summary>
    /// Measures how often a player raised a flop continuation bet they faced, counting only spots
    /// where stack sizes allowed a raise.
    /// </summary>
    public class StatRaiseFlopCBet : StatBase
    {
        private int facingFlopCBetCount = 0;
        private int raisedFlopCBetCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The stack check depends on the player's first flop action. If they did not check,
            // NoFlopFirstRaisePossibleDueToStackSizes must be false. If they checked,
            // NoFlopSecondRaisePossibleDueToStackSizes must be false. Hands where the raise was
            // impossible therefore do not dilute the rate.
            if (!playerhand.FacingFlopContinuationBet ||
                (!playerhand.CheckFlop && playerhand.NoFlopFirstRaisePossibleDueToStackSizes) ||
                (playerhand.CheckFlop && playerhand.NoFlopSecondRaisePossibleDueToStackSizes))
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref facingFlopCBetCount);

            // Unlike the raise-call stats, success here reads the RaisedFlopContinuationBet flag
            // rather than the flop action string.
            if (!playerhand.RaisedFlopContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref raisedFlopCBetCount);
        }

        public override string Header { get { return ""; } }

        public override string SearchTerms { get { return ""; } }

        public override string UserStatname { get { return ""; } }

        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { get { return ""; } }

        public override string HeaderMouseOverText { get { return ""; } }

        public override string MouseOverText { get { return "" + facingFlopCBetCount.ToString() + "" + raisedFlopCBetCount.ToString(); } }

        public override object Value
        {
            get
            {
                // Raised c-bets over c-bets faced, e.g. 5 of 20 gives 0.25. With none faced it
                // gives decimal.MinValue.
                return facingFlopCBetCount > 0
                    ? (decimal)raisedFlopCBetCount * 1.0m / (decimal)facingFlopCBetCount
                    : decimal.MinValue;
            }
        }

        public override object Denominator { get { return facingFlopCBetCount; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatRaiseFlopCBet();
        }
    }

    /// <summary>
    /// Counts flop continuation bets faced in three-bet pots, as a denominator for how many of them
    /// were raised.
    /// </summary>
    public class StatRaiseFlopCBet3BetPot : StatBase
    {
        private int facingFlopCBet3BetPotCount = 0;
        private int raisedFlopCBet3BetPotCount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skips a hand unless all of these hold. The player faced a flop c-bet. A first flop
            // raise was possible by stack size. The preflop action string is at most two
            // characters. The pot was three-bet, either because the player three-bet or faced one,
            // or through the CouldThreeBet branch combined with the preflop string test. There was
            // no preflop four-bet either way.
            if (!playerhand.FacingFlopContinuationBet ||
                playerhand.NoFlopFirstRaisePossibleDueToStackSizes ||
                playerhand.PreFlopActionsString.Length >= 3 ||
                (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || playerhand.PreFlopActionsString != "")) ||
                playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref facingFlopCBet3BetPotCount);

            if (!playerhand.RaisedFlopContinuationBet && !playerhand.FlopActionsString.StartsWith(""))
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref raisedFlopCBet3BetPotCount);
        }

        public override string Header { get { return ""; } }

        public override string SearchTerms { get { return ""; } }

        public override string UserStatname { get { return ""; } }

        /// <summary>
        /// Filed under ThreeBetPots, not vsContinuationBet like the other c-bet stats, so it is
        /// grouped with the three-bet-pot statistics.
        /// </summary>
        public override StatCategories Category { get { return StatCategories.ThreeBetPots; } }

        public override string NumericalSortKey1 { get { return ""; } }

        public override string HeaderMouseOverText { get { return ""; } }

        public override string MouseOverText { get { return "" + facingFlopCBet3BetPotCount.ToString() + "" + raisedFlopCBet3BetPotCount.ToString(); } }

        public override object Value
        {
            get
            {
                // Ratio of the second counter to the first, or decimal.MinValue when no qualifying
                // hand was seen.
                return facingFlopCBet3BetPotCount > 0
                    ? (decimal)raisedFlopCBet3BetPotCount * 1.0m / (decimal)facingFlopCBet3BetPotCount
                    : decimal.MinValue;
            }
        }

        public override object Denominator { get { return facingFlopCBet3BetPotCount; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        /// <summary>
        /// Fresh instance with zeroed counters, like every Clone in these stats.
        /// </summary>
        public override object Clone()
        {
            return new StatRaiseFlopCBet3BetPot();
        }
    }
}
