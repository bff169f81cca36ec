/*
 * Static yes/no predicates over one ILeakBusterHand. Each one passes through or negates a single
 * flag of the hand, combines two flags, or matches an action string against text fetched from
 * StringTable by numeric key, sometimes only for certain facing types. They share no state except
 * the OpenerPositions array, and none depends on another being called first.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using SelvoLio;
using StringTable = StringLookup.StringTable;

namespace HandFilters
{ 
    class LeakRules
    {
        /// <summary>
        /// These three facing types are read by both exact-line predicates through LINQ Contains, a
        /// linear scan. A hand whose facing type is not listed fails those checks whatever its
        /// action string is.
        /// </summary>
        private static PreflopActionFacingPlayerType[] OpenerPositions = new PreflopActionFacingPlayerType[]
        {
            PreflopActionFacingPlayerType.EP,
            PreflopActionFacingPlayerType.MP,
            PreflopActionFacingPlayerType.CO
        };

        /// <summary>
        /// NoInlining keeps this method, like each predicate below, as a separate call that the JIT
        /// will not fold into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFacedPreflopTypeFour(ILeakBusterHand hand)
        {
            // The facing-type test runs first and && short-circuits, so the string is only
            // examined for Raiser hands. StartsWith(string) compares with the current culture,
            // unlike the ordinal Equals in the exact-line checks. Key 7300 feeds this prefix test,
            // the exact test below and the river suffix test.
            return hand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser && hand.PreflopActionsString.StartsWith(StringTable.Lookup(7300));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFacingPreflopListExactLine(ILeakBusterHand hand)
        {
            // An action string that only begins with the looked-up text fails here, because Equals
            // demands the whole string, ordinal and case-sensitive.
            return 
                OpenerPositions.Contains(hand.PreflopActionFacingPlayer) 
                && hand.PreflopActionsString.Equals(StringTable.Lookup(7300));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFacedPreflopTypeOneWithPrefix(ILeakBusterHand hand)
        {
            // Same shape as the Raiser check but for unopened hands, using key 18704, which
            // IsFacingPreflopListExactLineAlt requires as an exact match.
            return hand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened && hand.PreflopActionsString.StartsWith(StringTable.Lookup(18704));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DidPreflopRaise(ILeakBusterHand hand)
        {
            return hand.DidPFR;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFacingPreflopListExactLineAlt(ILeakBusterHand hand)
        {
            return OpenerPositions.Contains(hand.PreflopActionFacingPlayer) && hand.PreflopActionsString.Equals(StringTable.Lookup(18704));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WasSqueezed(ILeakBusterHand hand)
        {
            return hand.DidSqueeze;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasPositionOnFlop(ILeakBusterHand hand)
        {
            return hand.InPositionOnFlop;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasNoPositionOnFlop(ILeakBusterHand hand)
        {
            // This is plain negation, so any hand not flagged in position counts here. It does not
            // read OutOfPositionOnFlop.
            return !hand.InPositionOnFlop;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReRaisedPreflop(ILeakBusterHand hand)
        {
            return hand.DidThreeBet;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CalledPreflopThreeBetHand(ILeakBusterHand hand)
        {
            return hand.CalledPreflopThreeBet;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RaisedFourBetPreflop(ILeakBusterHand hand)
        {
            return hand.DidFourBet;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReachedShowdown(ILeakBusterHand hand)
        {
            return hand.SawShowdown;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasFlopCbetOption(ILeakBusterHand hand)
        {
            // Either flag suffices, so a hand with FlopContinuationBetMade set is counted even
            // when FlopContinuationBetPossible is false.
            return hand.FlopContinuationBetPossible || hand.FlopContinuationBetMade;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasTurnCbetOption(ILeakBusterHand hand)
        {
            return hand.TurnContinuationBetPossible || hand.TurnContinuationBetMade;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MadeFlopCbetAndFacedRaise(ILeakBusterHand hand)
        {
            return hand.FlopContinuationBetMade && hand.FlopFacingRaiseFold;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MadeFlopCbetOutOfPosition(ILeakBusterHand hand)
        {
            // Reads OutOfPositionOnFlop directly instead of negating InPositionOnFlop as
            // HasNoPositionOnFlop does.
            return hand.FlopContinuationBetMade && hand.OutOfPositionOnFlop;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FoldedToFlopCbet(ILeakBusterHand hand)
        {
            return hand.FoldedToFlopContinuationBet;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FlopActionsMatchPrefix(ILeakBusterHand hand)
        {
            return hand.FlopActionsString.StartsWith(StringTable.Lookup(26432));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RiverActionsEndWithSuffix(ILeakBusterHand hand)
        {
            // Suffix test with key 7300, shared with the preflop prefix and exact checks. EndsWith
            // is culture-sensitive like StartsWith.
            return hand.RiverActionsString.EndsWith(StringTable.Lookup(7300));
        }
    }
}
