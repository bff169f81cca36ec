/*
 * Computes per-player river statistics by tallying counters from each processed hand and turning
 * them into ratios on demand. Each class derives from StatBase and receives hands one at a time
 * through ProcessPlayerHand. It keeps its own integer counters, updated with Interlocked so
 * overlapping calls do not drop increments. Value divides a numerator counter by a divisor counter
 * and Denominator exposes that divisor; the other properties are fixed display and sorting
 * metadata. Where the divisor is zero, every stat except the river aggression factor returns
 * decimal.MinValue, and Clone yields a new instance whose counters start at zero rather than
 * copying the tallies.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts individual river actions rather than hands, so a hand with several bets or raises
    /// adds to the counters once per action.
    /// </summary>
    public class StatRiverAgg : StatBase
    {
    	/// <summary>
    	/// Each of these three counters is incremented once per matching character in
    	/// RiverActionsString.
    	/// </summary>
    	private int betRiver = 0;
        private int raiseRiver = 0;
        private int checkRiver = 0;


        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only hands that reached the river with a non-empty action string are scanned.
            if (playerhand.SawRiver && playerhand.RiverActionsString.Length > 0)
            {
                var actionLine = playerhand.RiverActionsString;
                for (var i = 0; i < actionLine.Length; i++)
                {
                    // Only 'B', 'R' and 'C' are tallied, and any other character passes through
                    // the switch without effect. For example, "CR" adds one check and one raise,
                    // and "BB" adds two bets.
                    switch (actionLine[i])
                    {
                        case 'B':
                            Interlocked.Increment(ref betRiver);
                            break;
                        case 'R':
                            Interlocked.Increment(ref raiseRiver);
                            break;
                        case 'C':
                            Interlocked.Increment(ref checkRiver);
                            break;
                    }
                }
            }
        }

        public override string Header { get { return "RivA"; } }
	    public override string SearchTerms { get { return "river; aggression; aggression factor; aggfactor; FRup; f River"; } }
	    public override string UserStatname { get { return "River AF"; } }
	    public override StatCategories Category { get { return StatCategories.Aggression; } }
	    public override string NumericalSortKey1 { get { return "00001"; } }
        public override string HeaderMouseOverText { get { return "River Aggression Factor:  (all bets and raises) vs. checks.  If the player never checks, the value is 2x the total number of bets and raises times the number of bet or raise actions the player had."; } }
	    public override string MouseOverText { get { return "Bets: " + betRiver + Environment.NewLine + "Raises: " + raiseRiver + Environment.NewLine + "Checks: " + checkRiver; } }
	    public override object Value { 
		    // With checks present the result is a boxed double: 3 bets, 1 raise and 2 checks give
		    // 4 / 2 = 2.0. The 1.0 factor forces floating-point division, since integer division
		    // would give 1 for 3 / 2 instead of 1.5. With no checks the nested conditional yields
		    // a boxed int, so 4 bets and raises give 8 and no aggressive actions give 0.
		    get { return checkRiver != 0 ? (object)(1.0 * (betRiver + raiseRiver) / checkRiver) : (betRiver+raiseRiver) != 0 ? (betRiver+raiseRiver) * 2 : 0; } 
	    }
	    /// <summary>
	    /// Reports checks as the divisor even when Value falls back to the doubled sum.
	    /// </summary>
	    public override object Denominator { get { return checkRiver; } }
	    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
	    public override StatDataTypes DataType { get { return StatDataTypes.Decimal; } }
	    public override object Clone() { return new StatRiverAgg(); }
    }

    /// <summary>
    /// Counts hands rather than actions: each river hand with actions adds one to the divisor and
    /// at most one to the numerator.
    /// </summary>
    public class StatRiverAggPct : StatBase
    {
        private int betRRiver = 0;
        /// <summary>
        /// Counts every hand that reached the river with at least one recorded action, and serves
        /// as the divisor of Value.
        /// </summary>
        private int checkRiver = 0;


        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.SawRiver && playerhand.RiverActionsString.Length > 0)
            {
                Interlocked.Increment(ref checkRiver);
                // A hand containing both a bet and a raise still increments betRRiver once, so the
                // numerator never exceeds the divisor and Value stays between 0 and 1. For
                // example, 4 river hands of which "CB" and "R" are aggressive give 2 / 4 = 0.5.
                if (playerhand.RiverActionsString.Contains("B") || playerhand.RiverActionsString.Contains("R"))
                {
                    Interlocked.Increment(ref betRRiver);
                }
            }
        }

        public override string Header { get { return "River AF%"; } }
        public override string SearchTerms { get { return "river; aggression; aggression factor; aggfactor; FRup; f River"; } }
        public override string UserStatname { get { return "River AF%"; } }
        public override StatCategories Category { get { return StatCategories.Aggression; } }
        public override string NumericalSortKey1 { get { return "00002"; } }
        public override string HeaderMouseOverText { get { return "River aggression factor as a percentage:  (all bets and raises) vs. (the number of hands seen)."; } }
        public override string MouseOverText { get { return "Total bets or raises: " + betRRiver + Environment.NewLine + "Total hands saw flop: " + checkRiver; } }
        /// <summary>
        /// decimal.MinValue marks that no river hand has been counted yet.
        /// </summary>
        public override object Value { get { return checkRiver > 0 ? (decimal)betRRiver * 1.0m / checkRiver : decimal.MinValue; } }
        public override object Denominator { get { return checkRiver; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatRiverAggPct(); }
    }

    /// <summary>
    /// Splits hands into those flagged BetRiver and those flagged CheckRiver, and reports the bet
    /// share of the two.
    /// </summary>
    public class StatRiverBet : StatBase
    {
        private int riverBetCount = 0;
        private int riverCheckCount = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // BetRiver is tested first, so a hand with both flags counts only as a bet, and hands
            // with neither flag are left out of both counters. For example, 3 bets and 1 check
            // give Value 3 / 4 = 0.75.
            if (playerhand.BetRiver) Interlocked.Increment(ref riverBetCount);
            else if (playerhand.CheckRiver) Interlocked.Increment(ref riverCheckCount);
        }

        public override string Header { get { return "RivB%"; } }
	    public override string SearchTerms { get { return "River Bet"; } }
	    public override string UserStatname { get { return "River Bet%"; } }
	    public override StatCategories Category { get { return StatCategories.River; } }
	    public override string NumericalSortKey1 { get { return "00043"; } }
        public override string HeaderMouseOverText { get { return "River Bet Ratio:  percentage of times facing a river bet that the player folded."; } }
	    public override string MouseOverText { get { return "Folds: " + riverBetCount + Environment.NewLine + "NonFolds: " + riverCheckCount; } }
        public override object Value { get { return riverBetCount + riverCheckCount > 0 ? (decimal)riverBetCount * 1.0m / (riverBetCount + riverCheckCount) : decimal.MinValue; } }
	    public override object Denominator { get { return riverBetCount + riverCheckCount; } }
	    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
	    public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
	    public override object Clone() { return new StatRiverBet(); }
    }

    /// <summary>
    /// Measures how often the player bets the river in 3-bet pots after the opponent checks instead
    /// of continuing a continuation bet, combining an in-position spot and an out-of-position spot.
    /// </summary>
    public class StatRiverBetAfterMissedCBet3BPot : StatBase
    {
        private int numRiverB = 0;
        private int numRiverBF = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A pot counts as 3-bet here whenever FirstThreebetPositionType is anything other than
            // NoPositionType.
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType != (int)PositionType.NoPositionType)
            {
                Interlocked.Increment(ref numRiverB);
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref numRiverBF);
            }
            // This test is separate rather than else-if, so a hand meeting both conditions adds
            // two to the divisor and, if BetRiver is set, two to the numerator.
            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreebetPositionType != (int)PositionType.NoPositionType)
            {
                Interlocked.Increment(ref numRiverB);
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref numRiverBF);
            }
        }

        public override string Header { get { return "RivvMCsB%"; } }
        public override string SearchTerms { get { return "Cbet, third barrel,Cbet, third paragraph"; } }
        public override string UserStatname { get { return "CBet+1 Bet"; } }
        public override StatCategories Category { get { return StatCategories.vsMissedCbet; } }
        public override string NumericalSortKey1 { get { return "00106"; } }
        public override string HeaderMouseOverText { get { return "percentage Bet River when opponent failed to follow through on flop C-bet:\n(3BP)"; } }
        public override string MouseOverText { get { return ""; } }
        /// <summary>
        /// For example, 5 qualifying spots with 2 river bets give 0.4, and no spots give
        /// decimal.MinValue.
        /// </summary>
        public override object Value { get { return numRiverB > 0 ? (decimal)numRiverBF * 1.0m / numRiverB : decimal.MinValue; } }
        public override object Denominator { get { return numRiverB; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatRiverBetAfterMissedCBet3BPot(); }
    }

    /// <summary>
    /// Mirrors the 3-bet pot class with the opposite pot test, so each hand meeting the opponent
    /// conditions falls into exactly one of the two classes.
    /// </summary>
    public class StatRiverBetAfterMissedCBetRaisedPot : StatBase
    {
        private int numCBetR = 0,
            numCBetRF = 0;

	    public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Equality with NoPositionType selects pots without a 3-bet, the complement of the
            // test in the 3-bet pot class.
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType == (int)PositionType.NoPositionType)
            {
                Interlocked.Increment(ref numCBetR);
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref numCBetRF);
            }
            // As in the 3-bet pot class, both branches can fire for one hand and then count it
            // twice.
            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreebetPositionType == (int)PositionType.NoPositionType)
            {
                Interlocked.Increment(ref numCBetR);
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref numCBetRF);
            }
        }

        public override string Header { get { return "RivvMCsR%"; } }
	    public override string SearchTerms { get { return "Cbet, third barrel,Cbet, third paragraph"; } }
	    public override string UserStatname { get { return "CBet+1 Rai"; } }
	    public override StatCategories Category { get { return StatCategories.vsMissedCbet; } }
	    public override string NumericalSortKey1 { get { return "00106"; } }
        public override string HeaderMouseOverText { get { return "percentage Bet River when opponent failed to follow through on flop C-bet:\n(Raised)"; } }
	    public override string MouseOverText { get { return ""; } }
	    /// <summary>
	    /// For example, 10 qualifying spots with 3 river bets give 0.3.
	    /// </summary>
	    public override object Value { get { return numCBetR > 0 ? (decimal)numCBetRF * 1.0m / numCBetR : decimal.MinValue; } }
	    public override object Denominator { get { return numCBetR; } }
	    public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
	    public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
	    public override object Clone() { return new StatRiverBetAfterMissedCBetRaisedPot(); }
    }

    /// <summary>
    /// Keeps only the in-position branch of the 3-bet pot class, so for the same hands its counts
    /// never exceed that class's counts.
    /// </summary>
    public class StatRiverBetAfterMissedRiverCBet3BPotIP : StatBase
    {
        private int numRiverHU = 0;
        private int numBRiverHU = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Same condition as the first branch of StatRiverBetAfterMissedCBet3BPot; with no
            // out-of-position branch, no hand is counted twice.
            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType != (int)PositionType.NoPositionType)
            {
                Interlocked.Increment(ref numRiverHU);
                if (playerhand.BetRiver)
                    Interlocked.Increment(ref numBRiverHU);
            }
        }

        public override string Header { get { return "RivvMC3B%ip"; } }
        public override string SearchTerms { get { return "Cbet, third barrel,Cbet, third paragraph"; } }
        public override string UserStatname { get { return "CBet+1 3BetP IP"; } }
        public override StatCategories Category { get { return StatCategories.vsMissedCbet; } }
        public override string NumericalSortKey1 { get { return "00106"; } }
        public override string HeaderMouseOverText { get { return "percentage Bet River when opponent failed to C-bet flop and turn and player is in position"; } }
        public override string MouseOverText { get { return ""; } }
        /// <summary>
        /// For example, 4 in-position spots with 1 river bet give 0.25.
        /// </summary>
        public override object Value { get { return numRiverHU > 0 ? (decimal)numBRiverHU * 1.0m / numRiverHU : decimal.MinValue; } }
        public override object Denominator { get { return numRiverHU; } }
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override object Clone() { return new StatRiverBetAfterMissedRiverCBet3BPotIP(); }
    }

}
