/*
 * Defines six statistics that measure how often a player who checked on the flop, turn or river
 * and then faced a continuation bet there went on to raise it, split by street and by the size of
 * the preflop pot. Each class derives from StatBase and receives hands one at a time through
 * ProcessPlayerHand, which filters on the hand's preflop and street flags and bumps two counters:
 * hands that reached the decision and hands that raised. Value turns those counters into a
 * raised-over-reached fraction, Denominator exposes the reached count, and the remaining
 * properties return fixed text and metadata. Clone returns a fresh instance whose counters start
 * at zero.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    //////////////
    //////////////
    // Check-raise percentage OOP vs. flop C-bet of Three Bet pot
    //////////////
    //////////////
    public class StatCheckRaiseVsFlopCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Count of hands that passed the flop three-bet-pot filter and then folded to, called or
        /// raised the c-bet with room left for a further raise. It is returned by Denominator and
        /// is the divisor in Value. It is only ever changed through Interlocked.Increment, so
        /// concurrent ProcessPlayerHand calls on one instance do not lose counts.
        /// </summary>
        int _numReached = 0;
        /// <summary>
        /// Count of filtered hands in which the player raised the flop continuation bet; it is the
        /// numerator in Value and is also incremented atomically.
        /// </summary>
        int _numRaised = 0;
        /// <summary>
        /// NoInlining stops the JIT from inlining this member; every method and accessor in the
        /// file carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Gate for a three-bet pot: the player checked the flop and faced a c-bet there, at
            // least two characters of flop action are recorded, nobody four-bet preflop, the
            // preflop action string is at most two characters long, and the hand has a first
            // three-bettor name set. Hands failing any test leave both counters untouched.
            if ((playerhand.FacingFlopContinuationBet == true) && (playerhand.CheckFlop == true) &&
                (playerhand.FlopActionsString.Length > 1) &&
                (playerhand.FacingPreFlopFourBet == false ) &&
                (playerhand.DidFourBet == false) &&
                (playerhand.PreFlopActionsString.Length <= 2) &&
                (playerhand.FirstThreeBetPlayerName != "") &&
                (playerhand.FacingPreFlopFourBet == false) && (playerhand.DidFourBet == false))
            {
                // A hand reaches the decision only if one of the three responses to the c-bet is
                // recorded; a hand with none of them is left out of both counters, because the
                // raise test below also fails.
                if ((playerhand.FoldedToFlopContinuationBet == true) || (playerhand.CalledFlopContinuationBet == true) ||
                    (playerhand.RaisedFlopContinuationBet == true))
                {
                    // Hands flagged as leaving no room for a further flop raise because of stack
                    // sizes are kept out of the reached count.
                    if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes == false)
                    {
                        System.Threading.Interlocked.Increment(ref _numReached);
                    }
                }
                // The raise test is a separate step after the reached test, so a single call can
                // bump both counters.
                if (playerhand.RaisedFlopContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref _numRaised);
                }
            }
        }

        /// <summary>
        /// Short title for this stat; like the other text properties it returns a constant string.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CR% vs Flop C-Bet 3bet Pot OOP";
            }
        }

        /// <summary>
        /// Constant search key; each of the six classes in the file returns a different one, which
        /// is how they can be told apart by key.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CRVsCBetFlopIn3BetPotOOPRFI";
            }
        }
        /// <summary>
        /// Longer stat name; here it matches MouseOverText exactly.
        /// </summary>
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs Flop C-Bet 3bet Pot OOP";
            }
        }

        /// <summary>
        /// All six stats in the file report the same category, vsContinuationBet.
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
        /// Every class in the file returns the same sort key, so this key alone does not order them
        /// against one another.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0010";
            }
        }

        /// <summary>
        /// Multi-line help text built by concatenation; the \n sequences split it into separate
        /// lines.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you reached a spot where you can check-raise if after the preflop raiser makes a sensibly-sized flop continuation bet, expressed as a percentage of the total number of hands you were in the BB in and checked a flop in PAHUBetThreeBetHandPlayed where the previous player in the hand was the preflop 3-bettor.\n" +
                       "Assumes action preflop to this player was raise/define, (limp/call), or (limp/call), raise.\n" +
                       "No sanity checking is carried out to make sure you're behind\n" +
                       "You reach this decision if you:\n" +
                       "  Fold preflop\n" +
                       "  Call preflop\n" +
                       "  Raise preflop\n" +
                       "  Call all-in preflop\n" +
                       "to the preflop 3-bettor.";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs Flop C-Bet 3bet Pot OOP";
            }
        }

        /// <summary>
        /// Returns the raised count divided by the reached count as a boxed decimal, for example 3
        /// raises out of 12 reached gives 0.25. With nothing reached it returns decimal.MinValue
        /// instead of dividing, since decimal division by zero throws DivideByZeroException; the
        /// multiplication by 1.0M leaves the quotient unchanged.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (_numReached > 0) ? ((decimal)_numRaised) * 1.0M / ((decimal)_numReached) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Exposes the reached count, boxed as an int, which is the same number Value divides by.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numReached; }
        }

        /// <summary>
        /// Reports the Average aggregator for combining this stat.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        /// <summary>
        /// Marks the value as a percentage, although Value itself holds a fraction such as 0.25
        /// rather than 25.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// Builds a new instance instead of copying this one: both counters of the result start at
        /// zero and no totals carry over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseVsFlopCBetThreeBetPotOOP();
        }
    }
    //////////////
    //////////////
    // Check-raise percentage OOP vs. river C-bet of Four Bet pot
    //////////////
    //////////////
    public class StatCheckRaiseVsRiverCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Reached count for the river four-bet-pot stat; same role and atomic updates as the flop
        /// stat's counter, but fed by river flags.
        /// </summary>
        int _numReached = 0;
        /// <summary>
        /// Count of filtered hands where the river continuation bet was raised.
        /// </summary>
        int _numRaised = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Four-bet-pot gate: checked river facing a c-bet with at least two characters of
            // river action, plus any one of facing a preflop four-bet, making one, or a preflop
            // action string longer than two characters. Those three alternatives are the exact
            // negation of the no-four-bet and at-most-two-characters tests in the river raised-pot
            // and three-bet-pot stats, so a hand meeting the shared river tests passes either this
            // gate or theirs, never both.
            if ((playerhand.FacingRiverContinuationBet == true) && (playerhand.CheckRiver == true) &&
                (playerhand.RiverActionsString.Length > 1) &&
                ((playerhand.FacingPreFlopFourBet == true) || (playerhand.DidFourBet == true) || (playerhand.PreFlopActionsString.Length > 2)))
            {
                // Only hands with a recorded fold, call or raise against the river c-bet can count
                // as reached.
                if ((playerhand.FoldedToRiverContinuationBet == true) || (playerhand.CalledRiverContinuationBet == true) ||
                    (playerhand.RaisedRiverContinuationBet == true))
                {
                    // Stack sizes that left no room for a further river raise keep the hand out of
                    // the reached count.
                    if (playerhand.NoRiverSecondRaisePossibleDueToStackSizes == false)
                    {
                        System.Threading.Interlocked.Increment(ref _numReached);
                    }
                }
                // Raises are counted whenever the outer gate passed, independent of the nested
                // reached checks above.
                if (playerhand.RaisedRiverContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref _numRaised);
                }
            }
        }

        /// <summary>
        /// Constant title for the river four-bet-pot stat.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CR% vs River C-Bet 4bet Pot OOP";
            }
        }

        /// <summary>
        /// Distinct search key for this class.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CRVsCBetRiverIn4BetPotOOPRFI";
            }
        }
        /// <summary>
        /// Longer display name; identical to MouseOverText below.
        /// </summary>
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs River C-Bet 4bet Pot OOP";
            }
        }

        /// <summary>
        /// Same category as the other five stats.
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
        /// Shares the sort key returned by every other class in the file.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0010";
            }
        }

        /// <summary>
        /// Help text split into lines by the \n sequences.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you reached a spot where you can check-raise if after the preflop raiser makes a sensibly-sized river continuation bet, expressed as a percentage of the total number of hands you were in the BB in and checked a river in a 4bet+ pot where the previous player in the hand was the preflop 4-bettor.\n" +
                       "Assumes action preflop to this player was raise/3*raise (and no limps) or (limp/call), raise/3*raise\n" +
                       "We do not sanity check that you're behind\n" +
                       "You reach this decision if you:\n" +
                       "  Fold preflop\n" +
                       "  Call preflop\n" +
                       "  Raise preflop\n" +
                       "  Call all-in preflop\n" +
                       "to the preflop 4-bettor.";
            }
        }

        /// <summary>
        /// Constant hover text, equal to UserStatname.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs River C-Bet 4bet Pot OOP";
            }
        }

        /// <summary>
        /// Same ratio as the flop stat: for instance 1 raise over 4 reached gives 0.25, and zero
        /// reached yields decimal.MinValue rather than a division.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (_numReached > 0) ? ((decimal)_numRaised) * 1.0M / ((decimal)_numReached) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Reached count, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numReached; }
        }

        /// <summary>
        /// Average aggregator, as for every stat here.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        /// <summary>
        /// Percentage data type, while Value holds the plain fraction.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// Fresh instance with zeroed counters; accumulated totals are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseVsRiverCBetFourBetPotOOP();
        }
    }
    //////////////
    //////////////
    // Check-raise percentage OOP vs. river C-bet of Raised pot
    //////////////
    //////////////
    public class StatCheckRaiseVsRiverCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Reached count for the river raised-pot stat.
        /// </summary>
        int _numReached = 0;
        /// <summary>
        /// Count of filtered hands where the river c-bet was raised.
        /// </summary>
        int _numRaised = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Raised-pot gate: the shared river tests, no four-bet, a preflop string of at most
            // two characters, no three-bet faced or made, and not the case where the player could
            // three-bet while the preflop string is exactly "R". The last clause is the De Morgan
            // negation of the three-bet-pot stat's test, so among hands meeting the shared tests
            // each one passes either this gate or that one.
            if ((playerhand.FacingRiverContinuationBet == true) && (playerhand.CheckRiver == true) &&
                (playerhand.RiverActionsString.Length > 1) &&
                (playerhand.FacingPreFlopFourBet == false) &&
                (playerhand.DidFourBet == false) &&
                (playerhand.PreFlopActionsString.Length <= 2) &&
                (playerhand.FacingPreFlopThreeBet == false) &&
                (playerhand.DidThreeBet == false) &&
                ((playerhand.CouldThreeBet == false) || (playerhand.PreFlopActionsString != "R")))
            {
                // Unlike the nested checks in the other classes, this is one condition where &&
                // binds tighter than ||, so it reads fold OR call OR (raise AND a further raise
                // possible): folds and calls count as reached whatever the stack-size flag says,
                // and only raises are left out when no further raise was possible.
                if ((playerhand.FoldedToRiverContinuationBet == true) || (playerhand.CalledRiverContinuationBet == true) ||
                    (playerhand.RaisedRiverContinuationBet == true) && (playerhand.NoRiverSecondRaisePossibleDueToStackSizes == false))
                {
                    System.Threading.Interlocked.Increment(ref _numReached);
                }
                // Raises are counted as soon as the gate passed, without looking at the stack-size
                // flag.
                if (playerhand.RaisedRiverContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref _numRaised);
                }
            }
        }

        /// <summary>
        /// Constant title for the river raised-pot stat.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CR% vs River C-Bet Raised Pot OOP";
            }
        }

        /// <summary>
        /// Distinct search key for this class.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CRVsCBetRiverInRaisedPotOOPRFI";
            }
        }
        /// <summary>
        /// Longer display name; identical to MouseOverText below.
        /// </summary>
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs River C-Bet Raised Pot OOP";
            }
        }

        /// <summary>
        /// Same vsContinuationBet category as the rest of the file.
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
        /// Same sort key as every other stat in the file.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0010";
            }
        }

        /// <summary>
        /// Help text assembled from several string pieces; the \n sequences mark line breaks.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you reached a spot where you can check-raise if after the preflop raiser makes a sensibly-sized river continuation bet, expressed as a percentage of the total number of hands you were in the BB in and checked a river in a raised pot where the previous player in the hand was the preflop raiser." +
                       "We do not sanity check that you're behind\n" +
                       "You reach this decision if you:\n" +
                       "  Fold preflop\n" +
                       "  Call preflop\n" +
                       "  Raise preflop\n" +
                       "  Call all-in preflop\n" +
                       "to the preflop raiser.";
            }
        }

        /// <summary>
        /// Constant hover text, equal to UserStatname.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs River C-Bet Raised Pot OOP";
            }
        }

        /// <summary>
        /// Raised over reached as a decimal, with decimal.MinValue when nothing has been reached
        /// yet.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (_numReached > 0) ? ((decimal)_numRaised) * 1.0M / ((decimal)_numReached) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Reached count, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numReached; }
        }

        /// <summary>
        /// Average aggregator.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        /// <summary>
        /// Percentage data type for a fractional Value.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// New instance with both counters at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseVsRiverCBetRaisedPotOOP();
        }
    }
    //////////////
    //////////////
    // Check-raise percentage OOP vs. river C-bet of Three Bet pot
    //////////////
    //////////////
    public class StatCheckRaiseVsRiverCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Reached count for the river three-bet-pot stat.
        /// </summary>
        int _numReached = 0;
        /// <summary>
        /// Count of filtered hands where the river c-bet was raised.
        /// </summary>
        int _numRaised = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Three-bet-pot gate: the shared river tests, no four-bet, a preflop string of at most
            // two characters, and the player faced a three-bet, made one, or could three-bet with
            // a preflop string of exactly "R". A hand with CouldThreeBet true and string "R"
            // passes here and fails the raised-pot gate; the same hand with any other string and
            // no three-bet faced or made goes to the raised-pot stat instead. Unlike the flop
            // three-bet stat, no first three-bettor name is required.
            if ((playerhand.FacingRiverContinuationBet == true) && (playerhand.CheckRiver == true) &&
                (playerhand.RiverActionsString.Length > 1) &&
                (playerhand.FacingPreFlopFourBet == false ) &&
                (playerhand.DidFourBet == false) &&
                (playerhand.PreFlopActionsString.Length <= 2) &&
                ((playerhand.FacingPreFlopThreeBet == true) ||
                 (playerhand.DidThreeBet == true) ||
                 ((playerhand.CouldThreeBet == true) && (playerhand.PreFlopActionsString == "R"))))
            {
                // Reaching the decision needs a recorded fold, call or raise against the river
                // c-bet.
                if ((playerhand.FoldedToRiverContinuationBet == true) || (playerhand.CalledRiverContinuationBet == true) ||
                    (playerhand.RaisedRiverContinuationBet == true))
                {
                    // The stack-size flag applies to every response here, unlike the single
                    // combined condition in the river raised-pot stat.
                    if (playerhand.NoRiverSecondRaisePossibleDueToStackSizes == false)
                    {
                        System.Threading.Interlocked.Increment(ref _numReached);
                    }
                }
                // Raised count, checked after and apart from the reached count.
                if (playerhand.RaisedRiverContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref _numRaised);
                }
            }
        }

        /// <summary>
        /// Constant title for the river three-bet-pot stat.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CR% vs River C-Bet 3bet Pot OOP";
            }
        }

        /// <summary>
        /// Distinct search key for this class.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CRVsCBetRiverIn3BetPotOOPRFI";
            }
        }
        /// <summary>
        /// Longer display name; identical to MouseOverText below.
        /// </summary>
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs River C-Bet 3Bet Pot OOP";
            }
        }

        /// <summary>
        /// Same category as the other stats.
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
        /// Same sort key as the rest of the file.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0010";
            }
        }

        /// <summary>
        /// Help text split into lines by the \n sequences.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you reached a spot where you can check-raise if after the preflop raiser makes a sensibly-sized river continuation bet, expressed as a percentage of the total number of hands you were in the BB in and checked a river in a 3bet pot where the previous player in the hand was the preflop 3-bettor.\n" +
                       "Without sanity checking to make sure you're last after the preflop raise.\n" +
                       "Assumes action preflop to this player was raise/define, (limp/call), or (limp/call), raise.\n" +
                       "You reach this decision if you:\n" +
                       "  Fold preflop\n" +
                       "  Call preflop\n" +
                       "  Raise preflop\n" +
                       "  Call all-in preflop\n" +
                       "to the preflop 3-bettor.";
            }
        }

        /// <summary>
        /// Constant hover text, equal to UserStatname.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs River C-Bet 3Bet Pot OOP";
            }
        }

        /// <summary>
        /// Same fraction and decimal.MinValue result for zero reached as in the classes above.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (_numReached > 0) ? ((decimal)_numRaised) * 1.0M / ((decimal)_numReached) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Reached count, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numReached; }
        }

        /// <summary>
        /// Average aggregator.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        /// <summary>
        /// Percentage data type.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// Fresh instance; counters are not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseVsRiverCBetThreeBetPotOOP();
        }
    }
    //////////////
    //////////////
    // Check-raise percentage OOP vs. turn C-bet of Four Bet pot
    //////////////
    //////////////
    public class StatCheckRaiseVsTurnCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Reached count for the turn four-bet-pot stat.
        /// </summary>
        int _numReached = 0;
        /// <summary>
        /// Count of filtered hands where the turn c-bet was raised.
        /// </summary>
        int _numRaised = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Turn version of the four-bet-pot gate: checked turn facing a c-bet with at least two
            // characters of turn action, plus a preflop four-bet faced or made or a preflop string
            // longer than two characters. As on the river, these alternatives are the negation of
            // the turn raised-pot stat's four-bet and length tests.
            if ((playerhand.FacingTurnContinuationBet == true) && (playerhand.CheckTurn == true) &&
                (playerhand.TurnActionsString.Length > 1) &&
                ((playerhand.FacingPreFlopFourBet == true) || (playerhand.DidFourBet == true) || (playerhand.PreFlopActionsString.Length > 2)))
            {
                // Only a recorded fold, call or raise against the turn c-bet can make the hand
                // count as reached.
                if ((playerhand.FoldedToTurnContinuationBet == true) || (playerhand.CalledTurnContinuationBet == true) ||
                    (playerhand.RaisedTurnContinuationBet == true))
                {
                    // Hands where stack sizes left no room for a further turn raise stay out of
                    // the reached count.
                    if (playerhand.NoTurnSecondRaisePossibleDueToStackSizes == false)
                    {
                        System.Threading.Interlocked.Increment(ref _numReached);
                    }
                }
                // Turn raises are counted separately from the reached check.
                if (playerhand.RaisedTurnContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref _numRaised);
                }
            }
        }

        /// <summary>
        /// Constant title for the turn four-bet-pot stat.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CR% vs Turn C-Bet 4Bet Pot OOP";
            }
        }

        /// <summary>
        /// Distinct search key for this class.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CRVsCBetTurnIn4BetPotOOPRFI";
            }
        }
        /// <summary>
        /// Longer display name; identical to MouseOverText below.
        /// </summary>
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs Turn C-Bet 4Bet Pot OOP";
            }
        }

        /// <summary>
        /// Same vsContinuationBet category.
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
        /// Same sort key as all other stats in the file.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0010";
            }
        }

        /// <summary>
        /// Help text split into lines by the \n sequences.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you reached a spot where you can check-raise if after the preflop raiser makes a sensibly-sized turn continuation bet, expressed as a percentage of the total number of hands you were in the BB in and checked a turn in a 4bet+ pot where the previous player in the hand was the preflop 4-bettor.\n" +
                       "Assumes action preflop to this player was raise/3*raise (and no limps) or (limp/call), raise/3*raise\n" +
                       "We do not sanity check that you're behind\n" +
                       "You reach this decision if you:\n" +
                       "  Fold preflop\n" +
                       "  Call preflop\n" +
                       "  Raise preflop\n" +
                       "  Call all-in preflop\n" +
                       "to the preflop 4-bettor.";
            }
        }

        /// <summary>
        /// Constant hover text, equal to UserStatname.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs Turn C-Bet 4Bet Pot OOP";
            }
        }

        /// <summary>
        /// Raised over reached, for example 2 of 8 gives 0.25; decimal.MinValue when nothing was
        /// reached.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (_numReached > 0) ? ((decimal)_numRaised) * 1.0M / ((decimal)_numReached) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Reached count, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numReached; }
        }

        /// <summary>
        /// Average aggregator.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        /// <summary>
        /// Percentage data type.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// New instance with zeroed counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseVsTurnCBetFourBetPotOOP();
        }
    }
    //////////////
    //////////////
    // Check-raise percentage OOP vs. turn C-bet of Raised pot
    //////////////
    //////////////
    public class StatCheckRaiseVsTurnCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Reached count for the turn raised-pot stat.
        /// </summary>
        int _numReached = 0;
        /// <summary>
        /// Count of filtered hands where the turn c-bet was raised.
        /// </summary>
        int _numRaised = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Turn version of the raised-pot gate: no four-bet, a preflop string of at most two
            // characters, no three-bet faced or made, and not (could three-bet with a preflop
            // string of exactly "R"). This file has no turn three-bet-pot class, so turn hands
            // passing the shared tests but failing this gate and the turn four-bet gate are
            // counted by neither.
            if ((playerhand.FacingTurnContinuationBet == true) && (playerhand.CheckTurn == true) &&
                (playerhand.TurnActionsString.Length > 1) &&
                (playerhand.FacingPreFlopFourBet == false) &&
                (playerhand.DidFourBet == false) &&
                (playerhand.PreFlopActionsString.Length <= 2) &&
                (playerhand.FacingPreFlopThreeBet == false) &&
                (playerhand.DidThreeBet == false) &&
                ((playerhand.CouldThreeBet == false) || (playerhand.PreFlopActionsString != "R")))
            {
                // As in the river raised-pot stat, && binds tighter than ||, so only raises are
                // screened by the stack-size flag; folds and calls always count as reached once
                // the gate passed.
                if ((playerhand.FoldedToTurnContinuationBet == true) || (playerhand.CalledTurnContinuationBet == true) ||
                    (playerhand.RaisedTurnContinuationBet == true) && (playerhand.NoTurnSecondRaisePossibleDueToStackSizes == false))
                {
                    System.Threading.Interlocked.Increment(ref _numReached);
                }
                // Raises are counted whenever the gate passed, whatever the stack-size flag says.
                if (playerhand.RaisedTurnContinuationBet == true)
                {
                    System.Threading.Interlocked.Increment(ref _numRaised);
                }
            }
        }

        /// <summary>
        /// Constant title for the turn raised-pot stat.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CR% vs Turn C-Bet Raised Pot OOP";
            }
        }

        /// <summary>
        /// Distinct search key for this class.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CRVsCBetTurnInRaisedPotOOPRFI";
            }
        }
        /// <summary>
        /// Longer display name; identical to MouseOverText below.
        /// </summary>
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs Turn C-Bet Raised Pot OOP";
            }
        }

        /// <summary>
        /// Same category as the other stats.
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
        /// Same sort key as the rest of the file.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0010";
            }
        }

        /// <summary>
        /// Help text assembled from several string pieces with \n line breaks.
        /// </summary>
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often you reached a spot where you can check-raise if after the preflop raiser makes a sensibly-sized turn continuation bet, expressed as a percentage of the total number of hands you were in the BB in and checked a turn in a raised pot where the previous player in the hand was the preflop raiser." +
                       "We do not sanity check that you're behind\n" +
                       "You reach this decision if you:\n" +
                       "  Fold preflop\n" +
                       "  Call preflop\n" +
                       "  Raise preflop\n" +
                       "  Call all-in preflop\n" +
                       "to the preflop raiser.";
            }
        }

        /// <summary>
        /// Constant hover text, equal to UserStatname.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "% Check-Raise vs Turn C-Bet Raised Pot OOP";
            }
        }

        /// <summary>
        /// Fraction of reached hands that raised, or decimal.MinValue when none were reached.
        /// </summary>
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (_numReached > 0) ? ((decimal)_numRaised) * 1.0M / ((decimal)_numReached) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Reached count, boxed as an int.
        /// </summary>
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _numReached; }
        }

        /// <summary>
        /// Average aggregator.
        /// </summary>
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        /// <summary>
        /// Percentage data type.
        /// </summary>
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        /// <summary>
        /// Fresh instance with both counters at zero; no totals are carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseVsTurnCBetRaisedPotOOP();
        }
    }
}
