using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Rate of flop check-raises (or bets) against a continuation bet in raised pots, excluding any
    /// pot with a three-bet or four-bet.
    /// </summary>
    public class StatTotalRaiseRaiseVsFlopCBetRaisedPot : StatBase
    {
        int num = 0;
        int denom = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A pot counts as raised if the player raised preflop, faced a raiser with or without
            // callers, or has more than one preflop action character.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidPfr || (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreFlopActionsString.Length > 1)))
            {
                // Three-bet and four-bet pots are excluded here, so this stat never overlaps the
                // four-bet pot stat.
                if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2 && !playerhand.DidThreeBet && !playerhand.FacingPreFlopThreeBet && !playerhand.DidFourBet && !playerhand.FacingPreFlopFourBet)
                {
                    // Each qualifying hand adds to denom once; the else-if keeps a hand from
                    // entering both branches.
                    Interlocked.Increment(ref denom);
                    // Only this exact prefix is counted as a hit; other check-raise lines count
                    // against the rate.
                    if (playerhand.FlopActionsString.StartsWith("FooooFooooooXR"))
                    {
                        Interlocked.Increment(ref num);
                    }
                }
                else if (!playerhand.CheckFlop && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1 && !playerhand.DidThreeBet && !playerhand.FacingPreFlopThreeBet && !playerhand.DidFourBet && !playerhand.FacingPreFlopFourBet)
                {
                    Interlocked.Increment(ref denom);
                    // Only the XB prefix adds to num; other sequences in this branch only add to
                    // denom.
                    if (playerhand.FlopActionsString.StartsWith("FooooFooooooXB"))
                    {
                        Interlocked.Increment(ref num);
                    }
                }
            }
        }

        /// <summary>
        /// A unique, human readable heading for this statistic.
        /// </summary>
        public override string Header
        {
            get
            {
                return "X/R...";
            }
        }

        /// <summary>
        /// A string containing keywords relating to this statistic, for searching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "raisegroup";
            }
        }

        /// <summary>
        /// Statistic name, suitable for use by the user.
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return ("Check-Raise vs Flop C-Bet - Raised Pot");
            }
        }

        /// <summary>
        /// The category to which this statistic belongs.
        /// </summary>
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        /// <summary>
        /// If this statistic is ordered on a column in the stat store table, this is to be the first column ordered on,
        /// If Null, no ordering is applied and the data stored will not be sorted.
        /// </summary>
        public override string NumericalSortKey1
        {
            get
            {
                // SQL twin of the in-memory filter; PreFlopActionFacingPlayer 2.0 and 3.0 stand
                // for the two raiser cases checked in ProcessPlayerHand, and NULLIF avoids
                // dividing by zero.
                return "SUM(CASE WHEN ch.NumericalBigRaisesFlop = 23.0 AND ch.NumericalCheckFlop = 0.0 AND ch.FacingFlopContinuationBet = 1.0 AND (ch.DidPfr = 1.0 OR ch.PreFlopActionFacingPlayer = 3.0 OR ch.PreFlopActionFacingPlayer = 2.0 OR CHAR_LENGTH(ch.PreFlopActionsString) > 1.0) AND ch.DidThreeBet = 0.0 AND ch.FacingPreFlopThreeBet = 0.0 AND ch.DidFourBet = 0.0 AND ch.FacingPreFlopFourBet = 0.0 AND ch.FlopActionsString LIKE 'FooooFooooooXR%' THEN 1 ELSE 0 END) / NULLIF(SUM(CASE WHEN ch.NumericalBigRaisesFlop = 23.0 AND ch.NumericalCheckFlop = 0.0 AND ch.FacingFlopContinuationBet = 1.0 AND (ch.DidPfr = 1.0 OR ch.PreFlopActionFacingPlayer = 3.0 OR ch.PreFlopActionFacingPlayer = 2.0 OR CHAR_LENGTH(ch.PreFlopActionsString) > 1.0) AND ch.DidThreeBet = 0.0 AND ch.FacingPreFlopThreeBet = 0.0 AND ch.DidFourBet = 0.0 AND ch.FacingPreFlopFourBet = 0.0 AND ch.FlopActionsString LIKE '%R%' AND CHAR_LENGTH(ch.FlopActionsString) > 2 THEN 1 ELSE 0 END), 0)";
            }
        }

        /// <summary>
        /// Info at user defined statistics header
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return ("This will show the player's X/R (or R/R, if applicable) stats versus flop continuation bet in at least 3bet pots. Bet/fold stats against this line are not comprehended.");
            }
        }

        /// <summary>
        /// Text shown when hovering over this statistic.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return ("This will show the player's X/R (or R/R, if applicable) stats versus flop continuation bet in at least 3bet pots. Bet/fold stats against this line are not comprehended. ONLY HANDS OF RAISED POTS WERE COMPREHENDED IN THIS STAT.");
            }
        }

        /// <summary>
        /// The value object containing the data for this statistic.
        /// Semantic meaning is not specified, for example it may represent a percentage or a count.
        /// </summary>
        public override object Value
        {
            get
            {
                // decimal.MinValue marks an empty sample. Example: num 1, denom 4 gives 0.25.
                return denom > 0 ? (((decimal)num) * 1.0m) / (decimal)denom : decimal.MinValue;
            }
        }

        /// <summary>
        /// The value of the denominator, only needed if the value object is aggregated and needs to be converted from a rate of something to the actual somethings number.
        /// </summary>
        public override object Denominator
        {
            get
            {
                return denom;
            }
        }

        /// <summary>
        /// How to aggregate the data.
        /// </summary>
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        /// <summary>
        /// The data type which will be stored in this statistic
        /// Percentage and Count are the most common; but you can store a generic string with OtherString; dates are stored with Date;
        /// Player notes stored with Notes.
        /// </summary>
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        /// <summary>
        /// The CloneThis function.
        /// Only called when creating from within a table;
        /// returns a new, empty instance of this statistic.
        /// </summary>
        public override object Clone()
        {
            return new StatTotalRaiseRaiseVsFlopCBetRaisedPot();
        }
    }
}
