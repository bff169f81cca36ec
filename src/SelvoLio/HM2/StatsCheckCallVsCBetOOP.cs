/*
 * Six statistic classes each count how often a player who checked a street and then faced a
 * continuation bet there went on to call it. The counts are split by street (flop or river) and by
 * how the preflop pot was built. Each ProcessPlayerHand first drops hands outside its street and
 * preflop filter. It then counts an opportunity when the player folded, called or raised the bet,
 * and counts a call only when the player called. Value divides calls by opportunities as a decimal
 * ratio, and Clone returns an empty instance so a new tally can start. Counters change only
 * through Interlocked.Increment, so each increment is atomic.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Flop statistic for pots where a four-bet was faced or made preflop, or where the preflop
    /// action string is longer than two characters.
    /// </summary>
    public class StatCheckCallVsFlopCBetFourBetPotOOP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The guard passes only when the player faced a flop continuation bet, checked the
            // flop and has more than one flop action. The preflop test also has to hold: a
            // four-bet flag is set or the preflop string has three or more characters. For
            // example, a hand with no four-bet flags and a two-character preflop string is
            // dropped, while one with three characters gets through.
            if (!playerhand.FacingFlopContinuationBet ||
                !playerhand.CheckFlop ||
                playerhand.FlopActionsString.Length <= 1 ||
                (!(playerhand.FacingPreflopFourBet ||
                    playerhand.DidFourBet) &&
                 playerhand.PreflopActionsString.Length <= 2))
            {
                return;
            }

            // Only a fold, call or raise to the bet counts as an opportunity; a hand that passed
            // the guard with none of these flags set changes neither counter.
            if (playerhand.FoldedToFlopContinuationBet ||
                playerhand.CalledFlopContinuationBet ||
                playerhand.RaisedFlopContinuationBet)
            {
                // Interlocked makes the read-add-write atomic, so two threads feeding hands to one
                // instance cannot lose a count.
                System.Threading.Interlocked.Increment(ref FlopCBetOpportunities);
            }

            // A called bet has already raised the opportunity count above, so FlopCBetCalled can
            // never exceed FlopCBetOpportunities and Value stays between 0 and 1.
            if (!playerhand.CalledFlopContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref FlopCBetCalled);
        }

        public override string Header
        {
            get { return "Chk/CallCBet4FacOOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop CBet Fold"; }
        }

        public override string UserStatname
        {
            get { return "FlopCBetFolded"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "FLOP_C_BET_FOLD_PERCENTAGE"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Flop CBet Fold Percentage of cbet opportunities you fold to C-Bet bet facing 4bet pot OOP"; }
        }

        public override string MouseOverText
        {
            get { return "FlopCBetFolded"; }
        }

        public override object Value
        {
            // Multiplying by 1.0M makes this a decimal division; int division would truncate, e.g.
            // 3 calls out of 12 opportunities gives 0 as ints but 0.25 here. With zero
            // opportunities, decimal.MinValue is returned instead of dividing by zero.
            get { return FlopCBetOpportunities > 0 ? FlopCBetCalled * 1.0M / FlopCBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            // The raw opportunity count is returned, boxed as an int, not as a decimal.
            get { return FlopCBetOpportunities; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// A new instance is built instead of copying fields, so the clone starts with both
        /// counters at zero.
        /// </summary>
        public override object Clone()
        {
            return new StatCheckCallVsFlopCBetFourBetPotOOP();
        }

        /// <summary>
        /// Hands that passed the guard and ended in a fold, call or raise to the flop continuation
        /// bet.
        /// </summary>
        private int FlopCBetOpportunities;

        /// <summary>
        /// Hands among those opportunities in which the bet was called; always a subset of
        /// FlopCBetOpportunities.
        /// </summary>
        private int FlopCBetCalled;
    }
    /// <summary>
    /// Flop statistic for pots with no four-bet, a preflop action string of at most two characters
    /// and no recorded first three-bettor.
    /// </summary>
    public class StatCheckCallVsFlopCBetRaisedPotOOP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Either four-bet flag, or a preflop string longer than two characters, rejects the
            // hand. By the time the last clause is reached both four-bet flags are false, so that
            // clause rejects any hand whose FirstThreeBetPlayerName is not empty.
            if (!playerhand.FacingFlopContinuationBet ||
                !playerhand.CheckFlop ||
                playerhand.FlopActionsString.Length <= 1 ||
                playerhand.FacingPreflopFourBet ||
                playerhand.DidFourBet ||
                playerhand.PreflopActionsString.Length > 2 ||
                (playerhand.FirstThreeBetPlayerName != string.Empty &&
                 !playerhand.FacingPreflopFourBet &&
                 !playerhand.DidFourBet))
            {
                return;
            }

            // Same opportunity rule as the other statistics: fold, call or raise to the flop
            // continuation bet.
            if (playerhand.FoldedToFlopContinuationBet ||
                playerhand.CalledFlopContinuationBet ||
                playerhand.RaisedFlopContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref FlopCBetOpportunities);
            }

            if (!playerhand.CalledFlopContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref FlopCBetCalled);
        }

        public override string Header
        {
            get { return "Chk/CallCBet1FacOOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop CBet Fold"; }
        }

        public override string UserStatname
        {
            get { return "FlopCBetFolded"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "FLOP_C_BET_FOLD_PERCENTAGE"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Flop CBet Fold Percentage of cbet opportunities you fold to C-Bet bet facing raise or cbet pot"; }
        }

        public override string MouseOverText
        {
            get { return "FlopCBetFolded"; }
        }

        public override object Value
        {
            // Decimal ratio of calls to opportunities, or decimal.MinValue when no opportunity was
            // counted.
            get { return FlopCBetOpportunities > 0 ? FlopCBetCalled * 1.0M / FlopCBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return FlopCBetOpportunities; }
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
            // The clone starts with zeroed counters.
            return new StatCheckCallVsFlopCBetRaisedPotOOP();
        }

        private int FlopCBetOpportunities;

        private int FlopCBetCalled;
    }
    /// <summary>
    /// Flop statistic for pots with a recorded first three-bettor and no four-bet.
    /// </summary>
    public class StatCheckCallVsFlopCBetThreeBetPotOOP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The three-bet test here is only that FirstThreeBetPlayerName is not empty, and the
            // preflop string length is not checked. The raised-pot flop statistic requires that
            // name to be empty, so the two split non-four-bet hands on it without overlap.
            if (!playerhand.FacingFlopContinuationBet ||
                !playerhand.CheckFlop ||
                playerhand.FlopActionsString.Length <= 1 ||
                playerhand.FirstThreeBetPlayerName == string.Empty ||
                playerhand.FacingPreflopFourBet ||
                playerhand.DidFourBet)
            {
                return;
            }

            if (playerhand.FoldedToFlopContinuationBet ||
                playerhand.CalledFlopContinuationBet ||
                playerhand.RaisedFlopContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref FlopCBetOpportunities);
            }

            if (!playerhand.CalledFlopContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref FlopCBetCalled);
        }

        public override string Header
        {
            get { return "Chk/CallCBet3FacOOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop CBet Fold"; }
        }

        public override string UserStatname
        {
            get { return "FlopCBetFolded"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "FLOP_C_BET_FOLD_PERCENTAGE"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Flop CBet Fold Percentage of cbet opp you folded to C-Bet bet facing Three Bet pot OOP"; }
        }

        public override string MouseOverText
        {
            get { return "FlopCBetFolded"; }
        }

        public override object Value
        {
            // With zero opportunities the ratio is replaced by decimal.MinValue; otherwise, e.g.,
            // 1 call of 4 opportunities gives 0.25.
            get { return FlopCBetOpportunities > 0 ? FlopCBetCalled * 1.0M / FlopCBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return FlopCBetOpportunities; }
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
            // The clone starts with zeroed counters.
            return new StatCheckCallVsFlopCBetThreeBetPotOOP();
        }

        private int FlopCBetOpportunities;

        private int FlopCBetCalled;
    }
    /// <summary>
    /// River counterpart of the four-bet flop statistic: the same preflop test, applied with the
    /// river flags and the river action string.
    /// </summary>
    public class StatCheckCallVsRiverCBetFourBetPotOOP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Passes only for a checked river that faced a continuation bet with more than one
            // river action. The preflop part also has to hold: a four-bet flag is set or the
            // preflop string has three or more characters.
            if (!playerhand.FacingRiverContinuationBet ||
                !playerhand.CheckRiver ||
                playerhand.RiverActionsString.Length <= 1 ||
                (!(playerhand.FacingPreflopFourBet ||
                    playerhand.DidFourBet) &&
                 playerhand.PreflopActionsString.Length <= 2))
            {
                return;
            }

            // A river fold, call or raise each count as one opportunity.
            if (playerhand.FoldedToRiverContinuationBet ||
                playerhand.CalledRiverContinuationBet ||
                playerhand.RaisedRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref RiverCBetOpportunities);
            }

            // Calls are counted only after the opportunity, so RiverCBetCalled never exceeds
            // RiverCBetOpportunities.
            if (!playerhand.CalledRiverContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref RiverCBetCalled);
        }

        public override string Header
        {
            get { return "Chk/CallCBet4FacOOP"; }
        }

        public override string SearchTerms
        {
            get { return "River CBet Fold"; }
        }

        public override string UserStatname
        {
            get { return "RiverCBetFolded"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "FLOP_C_BET_FOLD_PERCENTAGE"; }
        }

        public override string HeaderMouseOverText
        {
            get
            { return "River CBet Fold Percentage of river cbet opportunities you fold to C-Bet bet facing 4bet pot OOP"; }
        }

        public override string MouseOverText
        {
            get { return "RiverCBetFolded"; }
        }

        public override object Value
        {
            // Decimal division of calls by opportunities, or decimal.MinValue when there are none.
            get { return RiverCBetOpportunities > 0 ? RiverCBetCalled * 1.0M / RiverCBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return RiverCBetOpportunities; }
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
            return new StatCheckCallVsRiverCBetFourBetPotOOP();
        }

        /// <summary>
        /// Hands that passed the guard and folded, called or raised the river continuation bet.
        /// </summary>
        private int RiverCBetOpportunities;

        /// <summary>
        /// Hands among those opportunities where the river bet was called.
        /// </summary>
        private int RiverCBetCalled;
    }
    /// <summary>
    /// River statistic for pots with no four-bet and no three-bet, judged by the three-bet flags
    /// rather than a three-bettor name.
    /// </summary>
    public class StatCheckCallVsRiverCBetRaisedPotOOP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Besides the four-bet flags and the two-character limit on the preflop string, facing
            // or making a three-bet rejects the hand. So does a preflop string of exactly "C" when
            // CouldThreeBet is set. A hand with preflop string "C" and CouldThreeBet false still
            // passes.
            if (!playerhand.FacingRiverContinuationBet ||
                !playerhand.CheckRiver ||
                playerhand.RiverActionsString.Length <= 1 ||
                playerhand.FacingPreflopFourBet ||
                playerhand.DidFourBet ||
                playerhand.PreflopActionsString.Length > 2 ||
                playerhand.FacingPreflopThreeBet ||
                playerhand.DidThreeBet ||
                (playerhand.CouldThreeBet &&
                 playerhand.PreflopActionsString == "C"))
            {
                return;
            }

            // Same opportunity rule: fold, call or raise to the river continuation bet.
            if (playerhand.FoldedToRiverContinuationBet ||
                playerhand.CalledRiverContinuationBet ||
                playerhand.RaisedRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref RiverCBetOpportunities);
            }

            if (!playerhand.CalledRiverContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref RiverCBetCalled);
        }

        public override string Header
        {
            get { return "Chk/CallCBet1FacOOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop CBet Fold"; }
        }

        public override string UserStatname
        {
            get { return "RiverCBetFolded"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "FLOP_C_BET_FOLD_PERCENTAGE"; }
        }

        public override string HeaderMouseOverText
        {
            get
            { return "River CBet Fold Percentage of river cbet opportunities you fold to C-Bet bet facing raise or cbet pot"; }
        }

        public override string MouseOverText
        {
            get { return "RiverCBetFolded"; }
        }

        public override object Value
        {
            // Decimal ratio of calls to opportunities, or decimal.MinValue when no opportunity was
            // counted.
            get { return RiverCBetOpportunities > 0 ? RiverCBetCalled * 1.0M / RiverCBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return RiverCBetOpportunities; }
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
            // The clone starts with zeroed counters.
            return new StatCheckCallVsRiverCBetRaisedPotOOP();
        }

        private int RiverCBetOpportunities;

        private int RiverCBetCalled;
    }
    /// <summary>
    /// River statistic for pots where a three-bet was faced or made preflop, or where a player who
    /// could three-bet has the preflop string "C".
    /// </summary>
    public class StatCheckCallVsRiverCBetThreeBetPotOOP : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hand passes when FacingPreflopThreeBet or DidThreeBet is set, or when
            // CouldThreeBet is set and the preflop string is exactly "C". That is the exact set of
            // three-bet cases the raised-pot river statistic rejects, so no hand is counted by
            // both. Four-bet flags and the preflop string length are not consulted.
            if (!playerhand.FacingRiverContinuationBet ||
                !playerhand.CheckRiver ||
                playerhand.RiverActionsString.Length <= 1 ||
                (!playerhand.FacingPreflopThreeBet &&
                 !playerhand.DidThreeBet &&
                 (!playerhand.CouldThreeBet ||
                  playerhand.PreflopActionsString != "C")))
            {
                return;
            }

            // Each river fold, call or raise adds one opportunity.
            if (playerhand.FoldedToRiverContinuationBet ||
                playerhand.CalledRiverContinuationBet ||
                playerhand.RaisedRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref RiverCBetOpportunities);
            }

            // Only a call goes on to the call counter.
            if (!playerhand.CalledRiverContinuationBet)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref RiverCBetCalled);
        }

        public override string Header
        {
            get { return "Chk/CallCBet3FacOOP"; }
        }

        public override string SearchTerms
        {
            get { return "Flop CBet Fold"; }
        }

        public override string UserStatname
        {
            get { return "RiverCBetFolded"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "FLOP_C_BET_FOLD_PERCENTAGE"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "River CBet Fold Percentage of river cbet oppotunities you fold to C-Bet bet facing Three Bet pot OOP"; }
        }

        public override string MouseOverText
        {
            get { return "RiverCBetFolded"; }
        }

        public override object Value
        {
            // Decimal ratio of calls to opportunities, e.g. 2 of 8 gives 0.25, or decimal.MinValue
            // with no opportunities.
            get { return RiverCBetOpportunities > 0 ? RiverCBetCalled * 1.0M / RiverCBetOpportunities : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return RiverCBetOpportunities; }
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
            // The clone starts with zeroed counters.
            return new StatCheckCallVsRiverCBetThreeBetPotOOP();
        }

        /// <summary>
        /// River continuation bet opportunities in three-bet pots, changed only by
        /// Interlocked.Increment.
        /// </summary>
        private int RiverCBetOpportunities;

        /// <summary>
        /// Calls among those opportunities; never larger than RiverCBetOpportunities.
        /// </summary>
        private int RiverCBetCalled;
    }
}
