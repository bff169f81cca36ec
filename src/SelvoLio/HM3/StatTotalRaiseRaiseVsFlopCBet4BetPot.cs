using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Rate of flop check-raises (or bets) against a continuation bet in pots where the player
    /// four-bet or faced a four-bet preflop.
    /// </summary>
    public class StatTotalRaiseRaiseVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Updated only through Interlocked, so hands may be processed on several threads; num
        /// never exceeds denom.
        /// </summary>
        int num = 0;
        int denom = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both branches below require facing a continuation bet, so other hands never touch
            // num or denom.
            if (playerhand.FacingFlopContinuationBet == true)
            {
                // Raises / Raises
                if (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet)
                {
                    // A check-raise needs at least three flop action characters; shorter strings
                    // are not counted.
                    if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
                    { Interlocked.Increment(ref denom);
                        // Only the exact prefix counts toward num; other check-raise sequences
                        // still raise denom and lower the rate.
                        if (playerhand.FlopActionsString.StartsWith("FooooFooooooXR"))
                        { Interlocked.Increment(ref num);
                        }
                        // Returning here keeps a check-raise hand from being counted a second time
                        // by the bet branch below.
                        return;
                    }
                }
            }
            // Second path for hands where the player did not check the flop but bet or raised; it
            // shares denom with the check-raise path.
            if (!playerhand.CheckFlop && playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet) && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref denom);
                // Counts only the prefix ending in XB; any other bet or raise sequence only adds
                // to denom.
                if (playerhand.FlopActionsString.StartsWith("FooooFooooooXB"))
                { Interlocked.Increment(ref num);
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
                return ("Check-Raise vs Flop C-Bet - 4Betted Pot");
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
                // SQL form of the rate used for sorting; NULLIF turns a zero denominator into NULL
                // instead of a division error.
                return "SUM(CASE WHEN ch.NumericalBigRaisesFlop = 23.0 AND ch.NumericalCheckFlop = 0.0 AND ch.FacingFlopContinuationBet = 1.0 AND (ch.DidFourBet = 1.0 OR ch.FacingPreFlopFourBet = 1.0) AND ch.FlopActionsString LIKE 'FooooFooooooXR%' THEN 1 ELSE 0 END) / NULLIF(SUM(CASE WHEN ch.NumericalBigRaisesFlop = 23.0 AND ch.NumericalCheckFlop = 0.0 AND ch.FacingFlopContinuationBet = 1.0 AND (ch.DidFourBet = 1.0 OR ch.FacingPreFlopFourBet = 1.0) AND ch.FlopActionsString LIKE '%R%' AND CHAR_LENGTH(ch.FlopActionsString) > 2 THEN 1 ELSE 0 END), 0)";
            }
        }

        /// <summary>
        /// Info at user defined statistics header
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return ("This will show the player's X/R (or R/R, if applicable) stats versus flop continuation bet in 4bet pots. Bet/fold stats against this line are not comprehended.");
            }
        }

        /// <summary>
        /// Text shown when hovering over this statistic.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return ("This will show the player's X/R (or R/R, if applicable) stats versus flop continuation bet in 4bet pots. Bet/fold stats against this line are not comprehended. ONLY HANDS OF RAISED POTS WERE COMPREHENDED IN THIS STAT.");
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
                // With no qualifying hands the value is decimal.MinValue rather than zero, so "no
                // data" stays distinct from a 0% rate. Example: num 3, denom 12 gives 0.25.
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
            // Returns fresh counters; nothing from this instance is carried over.
            return new StatTotalRaiseRaiseVsFlopCBet4BetPot();
        }
    }
}
