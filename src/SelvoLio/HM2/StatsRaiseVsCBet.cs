/*
 * Six poker statistics, each counting how often a player raises when facing a continuation bet in
 * one kind of hand. Each class derives from StatBase and is fed hands one at a time through
 * ProcessPlayerHand. That method tests flags and action strings on IHM2PlayerHand to decide
 * whether the hand is an opportunity, and then whether the raise occurred. The two counters are
 * the only state, and they are changed only through Interlocked, so increments made from several
 * threads are not lost. Value turns the counters into a fraction, and Clone hands out a new
 * instance with zeroed counters, not a copy of the counts.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Serialization;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts raises against a flop continuation bet in pots where the player four-bet preflop or
    /// faced a four-bet, and also bet or raised on the flop without checking.
    /// </summary>
    public class StatRaiseRaiseVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Number of hands that passed the filter in ProcessPlayerHand. It is the divisor in Value
        /// and the number returned by Denominator, and it only grows.
        /// </summary>
        int opportunities = 0;
        /// <summary>
        /// Incremented only inside the same branch that increments opportunities, so it can never
        /// exceed opportunities and Value stays between 0 and 1.
        /// </summary>
        int occurrences = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All five tests must hold. The Length > 1 test keeps out hands with fewer than two
            // flop action characters, so every opportunity has a string long enough for the
            // two-character prefix test below to succeed.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreflopFourBet) && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref opportunities);

                // The occurrence test is purely textual: the flop action string has to begin with
                // two 'R' characters. Any other prefix is counted as an opportunity that did not
                // occur.
                if (playerhand.FlopActionsString.StartsWith("RR"))
                    Interlocked.Increment(ref occurrences);
            }



        }

        /// <summary>
        /// Returns a fresh accumulator with the same filter and counters at zero; counts gathered
        /// by this instance are not carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseRaiseVsFlopCBet4BetPot();
        }

        #region default_stat_implementation


        /// <summary>
        /// Header, SearchTerms and UserStatname return the same literal in this class, so renaming
        /// the stat means changing all three.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise>Raise v 4Bet Pot CB";
            }
        }



        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise>Raise v 4Bet Pot CB";
            }
        }


        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise>Raise v 4Bet Pot CB";
            }
        }

        /// <summary>
        /// Five of the six classes in this file report vsContinuationBet; only the three-bet-pot
        /// river stat uses ThreeBetPots.
        /// </summary>
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }


        /// <summary>
        /// Every class here returns the same string "0", so this key does not separate these stats
        /// from one another.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise-Raise Flop vs 4Bet Pot Flop Continuation Bet";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise-Raise Flop Frequency vs Flop Continuation Bet on a 4Bet Pot Board";
            }
        }


        /// <summary>
        /// Gets its result by decimal division of occurrences by opportunities: 3 occurrences in 12
        /// opportunities gives 0.25. It is a fraction and is not multiplied by 100. With zero
        /// opportunities, decimal.MinValue is returned instead, which avoids a
        /// DivideByZeroException.
        /// </summary>
        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities > 0 ? (((decimal)occurrences) * 1.0M) / ((decimal)opportunities) : decimal.MinValue;
            }
        }

        /// <summary>
        /// Boxes the same opportunities count that Value divides by, so a caller can see how many
        /// hands the ratio rests on.
        /// </summary>
        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        /// <summary>
        /// Every class in this file returns Average here and Percentage for DataType below.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        #endregion

    }


    /// <summary>
    /// Counts raises against a flop continuation bet in single-raised pots: hands that reached a
    /// three-bet or four-bet, from either side, are excluded.
    /// </summary>
    public class StatRaiseRaiseVsFlopCBetRaisedPot : StatBase
    {
        int opportunities = 0;
        int occurrences = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The preflop group passes on any one of four tests. The last one, a preflop action
            // string longer than one character, admits a hand even when none of the raise flags is
            // set. The four trailing negations then drop three-bet and four-bet pots. For example,
            // a hand with DidPFR and DidThreeBet both true is not an opportunity here.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidPFR || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreflopActionsString.Length > 1) && playerhand.BetOrRaisedFlop && !playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1 && !playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet && !playerhand.DidFourBet && !playerhand.FacingPreflopFourBet)
            {
                Interlocked.Increment(ref opportunities);

                // Uses the same textual two-'R' prefix test as the four-bet-pot class, so the two
                // stats count occurrences the same way and differ only in which pots they admit.
                if (playerhand.FlopActionsString.StartsWith("RR"))
                    Interlocked.Increment(ref occurrences);
            }



        }

        /// <summary>
        /// Like the other Clone methods, this returns a new instance with empty counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseRaiseVsFlopCBetRaisedPot();
        }

        #region default_stat_implementation


        /// <summary>
        /// The three name properties return an identical literal, prefix included.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "xxxRaise>Raise vs CBet raised pot";
            }
        }



        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "xxxRaise>Raise vs CBet raised pot";
            }
        }


        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "xxxRaise>Raise vs CBet raised pot";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }


        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise then CheckRaise vs CBet";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise then CheckRaise vs CBet on a raised Flop";
            }
        }


        /// <summary>
        /// Same ratio as the other classes: occurrences over opportunities, or decimal.MinValue
        /// when nothing was counted.
        /// </summary>
        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities > 0 ? (((decimal)occurrences) * 1.0M) / ((decimal)opportunities) : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        #endregion

    }


    /// <summary>
    /// Counts raises against a river continuation bet in any pot. It skips hands where stack sizes
    /// rule out the raise the player's position would need.
    /// </summary>
    public class StatRaiseRiverCBet : StatBase
    {
        int opportunities = 0;
        int occurrences = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The two negated pairs pair each position with its own stack flag. A hand out of
            // position is dropped when NoRiverSecondRaisePossibleDueToStackSizes is set, and a
            // hand in position is dropped when NoRiverFirstRaisePossibleDueToStackSizes is set. So
            // an in-position hand with only the second flag set still counts. A hand with neither
            // position flag set passes both tests.
            if (playerhand.FacingRiverContinuationBet && !(playerhand.OutOfPositionOnRiver && playerhand.NoRiverSecondRaisePossibleDueToStackSizes) && !(playerhand.InPositionOnRiver && playerhand.NoRiverFirstRaisePossibleDueToStackSizes))
            {
                Interlocked.Increment(ref opportunities);

                // Occurrence comes from the RaisedRiverContinuationBet flag rather than from an
                // action string, unlike the two flop classes above.
                if (playerhand.RaisedRiverContinuationBet)
                    Interlocked.Increment(ref occurrences);
            }



        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseRiverCBet();
        }

        #region default_stat_implementation


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CB";
            }
        }



        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CB";
            }
        }


        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }


        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet %";
            }
        }


        /// <summary>
        /// Unlike the flop classes, this text is built on each call from the live counters, so it
        /// changes as hands are processed. Opportunities come first, then occurrences, for example
        /// "... 40 oppurtunities vs 6".
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet %  " + opportunities.ToString() + " oppurtunities vs " + occurrences.ToString();
            }
        }


        /// <summary>
        /// Zero opportunities yields decimal.MinValue; otherwise 6 raises in 40 opportunities gives
        /// 0.15.
        /// </summary>
        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities > 0 ? (((decimal)occurrences) * 1.0M) / ((decimal)opportunities) : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        #endregion

    }


    /// <summary>
    /// Counts raises against a river continuation bet in three-bet pots, filed under the
    /// ThreeBetPots category rather than vsContinuationBet.
    /// </summary>
    public class StatRaiseRiverCBet3BetPot : StatBase
    {
        int opportunities = 0;
        int occurrences = 0;


        /// <summary>
        /// Besides the three-bet group and the position and stack tests shared with
        /// StatRaiseRiverCBet, a hand is admitted only with no four-bet from either side and a
        /// preflop action string of at most two characters. So "R" and "RC" pass the length test,
        /// while "RCR" is excluded even when DidThreeBet is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Here && binds tighter than ||, so the last alternative means CouldThreeBet together
            // with a preflop action string of exactly "R". It is not CouldThreeBet on its own.
            // Adding parentheses around the || group would change which hands count as three-bet
            // pots.
            if (playerhand.FacingRiverContinuationBet && (playerhand.FacingPreflopThreeBet || playerhand.DidThreeBet || playerhand.CouldThreeBet && playerhand.PreflopActionsString == "R") && !(playerhand.OutOfPositionOnRiver && playerhand.NoRiverSecondRaisePossibleDueToStackSizes) && !(playerhand.InPositionOnRiver && playerhand.NoRiverFirstRaisePossibleDueToStackSizes) && !playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2)
            {
                // The occurrence test below is the same flag used by the other river classes, so
                // only the filter sets this stat apart.
                Interlocked.Increment(ref opportunities);

                if (playerhand.RaisedRiverContinuationBet)
                    Interlocked.Increment(ref occurrences);
            }



        }

        /// <summary>
        /// Returns an empty instance, not a copy of the counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseRiverCBet3BetPot();
        }

        #region default_stat_implementation


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CB 3B";
            }
        }



        /// <summary>
        /// Header is abbreviated, while SearchTerms and UserStatname spell the name out; each is a
        /// separate literal.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River Continuation Bet 3Bet Pot";
            }
        }


        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River Continuation Bet 3Bet Pot";
            }
        }

        /// <summary>
        /// This is the only class in this file whose category is not vsContinuationBet.
        /// </summary>
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.ThreeBetPots;
            }
        }


        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet 3Bet Pot%";
            }
        }


        /// <summary>
        /// Shows the live counters, opportunities first, in the same format as the other river
        /// classes.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet 3Bet Pot%   " + opportunities.ToString() + " oppurtunities vs " + occurrences.ToString();
            }
        }


        /// <summary>
        /// The ratio is computed the same way as in the other classes, with the same
        /// decimal.MinValue result when there are no opportunities.
        /// </summary>
        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities > 0 ? (((decimal)occurrences) * 1.0M) / ((decimal)opportunities) : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        #endregion

    }


    /// <summary>
    /// Counts raises against a river continuation bet by a player who did not check the river,
    /// treated here as the in-position case.
    /// </summary>
    public class StatRaiseRiverCBetIP : StatBase
    {
        int opportunities = 0;
        int occurrences = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Position is inferred from CheckRiver being false, not from InPositionOnRiver. It is
            // paired with NoRiverFirstRaisePossibleDueToStackSizes, the same stack flag
            // StatRaiseRiverCBet pairs with being in position.
            if (playerhand.FacingRiverContinuationBet && !playerhand.CheckRiver && !playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
            {
                Interlocked.Increment(ref opportunities);

                // Same occurrence flag as the general river stat. Because this class requires
                // CheckRiver false and the OOP class requires it true, no hand is an opportunity
                // for both.
                if (playerhand.RaisedRiverContinuationBet)
                    Interlocked.Increment(ref occurrences);
            }



        }

        /// <summary>
        /// Produces a new, empty accumulator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseRiverCBetIP();
        }

        #region default_stat_implementation


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CB IP";
            }
        }



        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River Continuation Bet in position";
            }
        }


        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet IP";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }


        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet IP";
            }
        }


        /// <summary>
        /// The text includes the running counts, so two reads may differ if hands are processed in
        /// between.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet IP  " + opportunities.ToString() + " oppurtunities vs " + occurrences.ToString();
            }
        }


        /// <summary>
        /// 2 raises out of 8 opportunities gives 0.25; no opportunities gives decimal.MinValue.
        /// </summary>
        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities > 0 ? (((decimal)occurrences) * 1.0M) / ((decimal)opportunities) : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        #endregion

    }


    /// <summary>
    /// Counts raises against a river continuation bet by a player who checked the river, treated
    /// here as the out-of-position case.
    /// </summary>
    public class StatRaiseRiverCBetOOP : StatBase
    {
        int opportunities = 0;
        int occurrences = 0;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // CheckRiver true selects this side. It is paired with
            // NoRiverSecondRaisePossibleDueToStackSizes, the same stack flag StatRaiseRiverCBet
            // pairs with OutOfPositionOnRiver, so hands where that flag is set are not
            // opportunities.
            if (playerhand.FacingRiverContinuationBet && playerhand.CheckRiver && !playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
            {
                Interlocked.Increment(ref opportunities);

                // Counted with the same flag as the IP class, so the two stats split one set of
                // river raises by the CheckRiver value.
                if (playerhand.RaisedRiverContinuationBet)
                    Interlocked.Increment(ref occurrences);
            }



        }

        /// <summary>
        /// Returns a new instance whose counters start at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseRiverCBetOOP();
        }

        #region default_stat_implementation


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CB OOP";
            }
        }



        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River Continuation Bet Out of position";
            }
        }


        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet OOP";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }


        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }


        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet OOP";
            }
        }


        /// <summary>
        /// Builds its text from the current counters on every read, opportunities before
        /// occurrences.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Raise River CBet OOP  " + opportunities.ToString() + " oppurtunities vs " + occurrences.ToString();
            }
        }


        /// <summary>
        /// Same fraction as the other classes: occurrences divided by opportunities, or
        /// decimal.MinValue when none were seen.
        /// </summary>
        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities > 0 ? (((decimal)occurrences) * 1.0M) / ((decimal)opportunities) : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        /// <summary>
        /// The value is reported as Percentage while Value itself stays a fraction between 0 and 1.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        #endregion

    }

}
