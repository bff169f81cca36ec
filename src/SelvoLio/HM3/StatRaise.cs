/*
 * Counts flop situations in player hands and turns the counts into percentage stats, with one
 * StatBase subclass per stat. For each hand passed to ProcessPlayerHand, a class either reads the
 * start of FlopActionsString or tests flags on HM3PlayerHand. It then bumps a denominator counter
 * and, when the follow-up action matches, a numerator counter. Value divides numerator by
 * denominator, Denominator exposes the divisor, and the remaining properties supply header,
 * tooltip, search, sort and category data. Counters live in each instance and only grow, and Clone
 * hands back a fresh instance with every counter at zero.
 */
using SelvoLio;
using System;

namespace SelvoLio.HM3
{
    #region Flop Bet
    
    /// <summary>
    /// Rate of a raise right after a call, among hands whose flop action string starts with a call
    /// and holds at least one more action.
    /// </summary>
    public class StatFlopRaiseCallIP : StatBase
    {
        /// <summary>
        /// Denominator: hands whose flop action string starts with "C" and is longer than one
        /// character.
        /// </summary>
        int handsPlayedFlop = 0 ;
        /// <summary>
        /// Numerator: the subset of those hands whose string starts with "CR". It is only
        /// incremented after handsPlayedFlop, so it cannot pass it.
        /// </summary>
        int bets = 0;

		/// <summary>
		/// NoInlining keeps the JIT from inlining this method; the same attribute sits on every
		/// member in this file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A lone "C", or a string starting with any other letter, leaves both counters
            // untouched; e.g. "CR" and "CC" pass, while "C" and "KCR" return here.
            if (!playerhand.FlopActionsString.StartsWith("C") || playerhand.FlopActionsString.Length <= 1)
                return;
            // Interlocked makes the increment atomic, so calls from several threads on the same
            // instance do not lose counts.
            System.Threading.Interlocked.Increment(ref handsPlayedFlop);

            // Reached only after the denominator was counted, so "CC" adds to handsPlayedFlop
            // alone while "CR" adds to both.
            if (!playerhand.FlopActionsString.StartsWith("CR"))
                return;
            System.Threading.Interlocked.Increment(ref bets);
        }

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Call+Raise IP"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Bet"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop_Raise_Call_IP"; } }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Flop; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "01DE"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "When you check and your opponent bets, how often do you raise."; } }
		/// <summary>
		/// Built on each read, so the tooltip shows the counters as they stand at that moment; the
		/// second figure is the raise count held in bets.
		/// </summary>
		public override string MouseOverText
         { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
                { return "This counts only hands where you checked on Flop and a bet came to you. "
                     + "\r\n  You: " + this.handsPlayedFlop + "." 
                     + "\r\n  Your opponent: " + this.bets; } }

		/// <summary>
		/// Decimal ratio; e.g. 3 raises over 12 counted hands gives 0.25. With no counted hands it
		/// returns decimal.MinValue instead of dividing by zero.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop > 0 ? (decimal)this.bets * 1.0M / (decimal)this.handsPlayedFlop : decimal.MinValue; } }
		/// <summary>
		/// The same handsPlayedFlop that Value divides by, returned boxed as an int.
		/// </summary>
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		/// <summary>
		/// Returns a new instance with zeroed counters; the counts of this instance are not carried
		/// over.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFlopRaiseCallIP(); }
    }

    /// <summary>
    /// Like StatFlopRaiseCallIP, but it also counts strings that start with "K" before the call,
    /// testing "KC..." the way it tests "C..." one character later.
    /// </summary>
    public class StatFlopRaiseCallTOT: StatBase
    {
        int handsPlayedFlop = 0 ;
        int bets = 0;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // This branch matches exactly the strings that StatFlopRaiseCallIP counts.
            if (playerhand.FlopActionsString.StartsWith("C") && playerhand.FlopActionsString.Length > 1)
            {
                System.Threading.Interlocked.Increment(ref handsPlayedFlop);

                // Returning here also skips the else-if, which a string starting with "C" could
                // not match anyway.
                if (!playerhand.FlopActionsString.StartsWith("CR"))
                    return;
                System.Threading.Interlocked.Increment(ref bets);
            }
            else if (playerhand.FlopActionsString.StartsWith("KC") && playerhand.FlopActionsString.Length > 2)
            {
                // Reached only for strings starting with "KC" that are at least three characters
                // long; e.g. "KCR" counts in both fields, "KCC" only in handsPlayedFlop, and "KC"
                // in neither.
                System.Threading.Interlocked.Increment(ref handsPlayedFlop);

                // Mirrors the "CR" test, shifted past the leading "K".
                if (!playerhand.FlopActionsString.StartsWith("KCR"))
                    return;
                System.Threading.Interlocked.Increment(ref bets);
            }
        }

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Call+Raise TOT"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Bet"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop_Raise_Call_TOTAL"; } }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Flop; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "01DE"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "When you check and your opponent bets, how often do you raise."; } }
		public override string MouseOverText
         { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
                { return "This counts only hands where you checked on Flop and a bet came to you. "
                     + "\r\n  You: " + this.handsPlayedFlop + "." 
                     + "\r\n  Your opponent: " + this.bets; } }

		/// <summary>
		/// Both prefix forms share one ratio; e.g. 2 "CR", 1 "KCR", 5 "CC" and 2 "KCC" hands give 3
		/// / 10 = 0.3. It returns decimal.MinValue when nothing was counted.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop > 0 ? (decimal)this.bets * 1.0M / (decimal)this.handsPlayedFlop : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		/// <summary>
		/// Fresh instance with both counters at zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFlopRaiseCallTOT(); }
    }

    /// <summary>
    /// Splits the reactions recorded by three HM3PlayerHand flags into fold, call and raise counts
    /// and reports the share of raises. Folds and calls made when stack sizes allowed no further
    /// raise are left out of the base.
    /// </summary>
    public class StatFlopRaiseCheckRaise : StatBase
    {

        /// <summary>
        /// Hands where FlopFoldVsCheckRaise was the first of the three flags set.
        /// </summary>
        int flopFolds = 0;
        /// <summary>
        /// Hands where FlopCallVsCheckRaise was set and the fold flag was not.
        /// </summary>
        int flopCalls = 0;
        /// <summary>
        /// Hands counted through FlopRaiseVsCheckRaise; this is the numerator of Value.
        /// </summary>
        int flopBets = 0;
        /// <summary>
        /// Folds and calls made while NoFlopSecondRaisePossibleDueToStackSizes was set. It is
        /// subtracted from the total so those hands do not count as chances to raise.
        /// </summary>
        int couldNotContinue = 0;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The flags are tested in order and only the first true one counts, so a hand with
            // several flags set is tallied once.
            if (playerhand.FlopFoldVsCheckRaise)
            {
                System.Threading.Interlocked.Increment(ref flopFolds);
                
                // Only the fold and call branches feed couldNotContinue; the raise branch never
                // checks the stack flag.
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                {
                    System.Threading.Interlocked.Increment(ref couldNotContinue);
                }
            }
            else if (playerhand.FlopCallVsCheckRaise)
            {
                System.Threading.Interlocked.Increment(ref flopCalls);
                
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                {
                    System.Threading.Interlocked.Increment(ref couldNotContinue);
                }
            }
            else if(playerhand.FlopRaiseVsCheckRaise)
            {
                // A hand with none of the three flags set changes nothing.
                System.Threading.Interlocked.Increment(ref flopBets);
            }
        }

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop RaiseFCK:RaiseCKContinue"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Bet"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Fl_Raise_CheckRaise"; } }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Flop; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "01DP"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "After you Bet after checking and your Opponent Checkraised, how often do you Bet again, Call, or Fold when you still have the option."; } }
		/// <summary>
		/// Returns an empty string, so this stat's tooltip shows no counts.
		/// </summary>
		public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ""; } }

		/// <summary>
		/// Base is folds + calls + raises − couldNotContinue; e.g. 4 folds, 3 calls, 2 raises and 1
		/// blocked hand give 2 / 8 = 0.25. Unlike the other classes here it returns a double, and
		/// double.MinValue when the base is not positive.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.flopFolds + this.flopCalls + this.flopBets - this.couldNotContinue > 0 ? (double)this.flopBets / (this.flopFolds + this.flopCalls + this.flopBets - this.couldNotContinue) : double.MinValue ; } }
		/// <summary>
		/// Recomputes the same expression as Value instead of reading a stored total.
		/// </summary>
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.flopFolds + this.flopCalls + this.flopBets - this.couldNotContinue; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		/// <summary>
		/// Fresh instance with all four counters at zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFlopRaiseCheckRaise(); }

    }
    
    /// <summary>
    /// Fold rate after a leading call. It uses the same denominator rule as StatFlopRaiseCallIP but
    /// counts "CF" instead of "CR".
    /// </summary>
    public class StatFlopRaiseFoldIP : StatBase
    {
        /// <summary>
        /// Hands whose flop string starts with "C" and holds at least two actions.
        /// </summary>
        int handsPlayedFlop = 0 ;
        /// <summary>
        /// Hands among those whose string starts with "CF".
        /// </summary>
        int folds = 0;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Same gate as the call+raise classes; e.g. "CF" and "CC" pass, while "C" and "KCF"
            // return early.
            if (!playerhand.FlopActionsString.StartsWith("C") || playerhand.FlopActionsString.Length <= 1)
                return;
            System.Threading.Interlocked.Increment(ref handsPlayedFlop);

            // Only a fold as the second action counts, so "CCF" is in the denominator but not in
            // folds.
            if (!playerhand.FlopActionsString.StartsWith("CF"))
                return;
            System.Threading.Interlocked.Increment(ref folds);
        }

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Fold vs Raises IP"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Bet"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop_Raise_Fold_IP"; } }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Flop; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "01DE"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "When you check and your opponent bets, this is how often you fold."; } }
		/// <summary>
		/// Same layout as the other tooltips, except the second figure is the fold count.
		/// </summary>
		public override string MouseOverText
         { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
                { return "This counts only hands where you checked on Flop and a bet came to you. "
                     + "\r\n  You: " + this.handsPlayedFlop + "." 
                     + "\r\n  Your opponent: " + this.folds; } }

		/// <summary>
		/// e.g. 5 folds over 20 counted hands gives 0.25; it returns decimal.MinValue when no hand
		/// was counted.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return this.handsPlayedFlop > 0 ? (decimal)this.folds * 1.0M / (decimal)this.handsPlayedFlop : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		/// <summary>
		/// Fresh instance with zeroed counters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFlopRaiseFoldIP(); }
    }

    /// <summary>
    /// Fold counterpart of StatFlopRaiseCallTOT, accepting both "C..." and "KC..." strings.
    /// </summary>
    public class StatFlopRaiseFoldTOT : StatBase
    {
        int handsPlayedFlop = 0 ;
        int folds = 0;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Exactly the hands StatFlopRaiseFoldIP counts.
            if (playerhand.FlopActionsString.StartsWith("C") && playerhand.FlopActionsString.Length > 1)
            {
                System.Threading.Interlocked.Increment(ref handsPlayedFlop);

                // A call followed by anything but a fold stays in the denominator only.
                if (!playerhand.FlopActionsString.StartsWith("CF"))
                    return;
                System.Threading.Interlocked.Increment(ref folds);
            }
            else if (playerhand.FlopActionsString.StartsWith("KC") && playerhand.FlopActionsString.Length > 2)
            {
                // Only strings starting with "KC" that are at least three long reach here; e.g.
                // "KCF" adds to both fields, "KCR" only to handsPlayedFlop, and "KC" to neither.
                System.Threading.Interlocked.Increment(ref handsPlayedFlop);

                // Mirrors the "CF" test, shifted past the leading "K".
                if (!playerhand.FlopActionsString.StartsWith("KCF"))
                    return;
                System.Threading.Interlocked.Increment(ref folds);
            }
        }

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Fold vs Raises TOT"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Bet"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop_Raise_Fold_TOTAL"; } }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Flop; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "01DE"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "When you check and your opponent bets, this is how often you fold."; } }
		public override string MouseOverText
         { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
                { return "This counts only hands where you checked on Flop and a bet came to you. "
                     + "\r\n  You: " + this.handsPlayedFlop + "." 
                     + "\r\n  Your opponent: " + this.folds; } }

		/// <summary>
		/// Combined fold ratio over both prefix forms; e.g. 1 "CF" and 2 "KCF" out of 12 counted
		/// hands gives 0.25. With none counted it returns decimal.MinValue.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop > 0 ? (decimal)this.folds * 1.0M / (decimal)this.handsPlayedFlop : decimal.MinValue; } }
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.handsPlayedFlop; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		/// <summary>
		/// Fresh instance with both counters at zero.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFlopRaiseFoldTOT(); }
    }

    /// <summary>
    /// Raise rate when facing a flop bet in position, counted only when stack sizes still allowed a
    /// first raise. It reads HM3PlayerHand flags rather than the action string.
    /// </summary>
    public class StatFlopRaiseInPosition : StatBase
    {
        /// <summary>
        /// Counts chances to raise: hands facing a flop bet in position where a first raise was
        /// possible.
        /// </summary>
        int bettors = 0;
        /// <summary>
        /// Hands among those chances where FlopFacingBetRaise is set.
        /// </summary>
        int raisers = 0;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold. A hand that fails any of them, including one where
            // stacks ruled out a raise, is left out of both counters.
            if (playerhand.FlopFacingBet && playerhand.InPositionOnFlop  && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes)
            {
                System.Threading.Interlocked.Increment(ref bettors);
                // The early return keeps raisers a subset of bettors, so Value stays between 0 and
                // 1.
                if (!playerhand.FlopFacingBetRaise) return;
                System.Threading.Interlocked.Increment(ref raisers);
            }
        }

		public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Raise In Position Flop"; } }
		public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop Bet"; } }
		public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "Flop_Raise_InPosition"; } }

		public override StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatCategories.Flop; } }
		public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "01DN"; } }
		public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return "When your opponent checks and you are in Position, this is how often you bet."; } }
		
		/// <summary>
		/// Shows the chance count first and the raise count second, read fresh on each access.
		/// </summary>
		public override string MouseOverText
         { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get{ return "This counts only hands where they checked the Flop to you with stack size to potentially bet. "
                     + "\r\n  You: " + this.bettors + "." 
                     + "\r\n  Your raise: " + this.raisers; } }

		/// <summary>
		/// e.g. 6 raises from 40 chances gives 0.15; it returns decimal.MinValue when bettors is
		/// zero.
		/// </summary>
		public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.bettors > 0 ?  (decimal)this.raisers * 1.0M / (decimal)this.bettors : decimal.MinValue;} }
		/// <summary>
		/// The same bettors count Value divides by.
		/// </summary>
		public override object Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.bettors ; } }
		public override StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		/// <summary>
		/// Fresh instance with zeroed counters, like every Clone in this file.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFlopRaiseInPosition(); }
    }
	#endregion Flop Bet
}
