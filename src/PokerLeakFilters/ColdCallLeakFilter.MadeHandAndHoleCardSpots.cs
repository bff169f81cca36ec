/*
 * Adds nine static predicates to the partial ColdCallLeakFilter class. Each takes an
 * ILeakBusterHand and answers yes or no for one pattern of hole cards, made-hand values and street
 * actions. All but IsSelectedHoleCards join several tests with &&, so a later test runs only when
 * every earlier one passed. Candidate values are tested through CardTextMatcher.IsOneOf, with
 * hole-card candidates read from StringLookup.StringTable by integer key. The predicates share no
 * fields and build a fresh candidate array on every call, so they can be called in any order and
 * in any combination.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Runtime;
using DeployLX.Licensing.v5;
using System.Runtime.Remoting;
using SelvoLio;
using System.Security;
using System.Security.Cryptography;

namespace PokerLeakFilters
{
    partial class ColdCallLeakFilter
    {
        /// <summary>
        /// Returns true only when the hole-card string passes IsOneOf against the looked-up strings
        /// and RaisedPreflopThreeBet is set. C# evaluates arguments before the call, so every
        /// StringTable lookup and the array run before IsOneOf. The flag is read only when IsOneOf
        /// returns true. NoInlining, which every predicate here carries, keeps the JIT from folding
        /// these methods into their callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsThreeBetWithListedHoleCards(SelvoLio.ILeakBusterHand hand)
		{
			// Keys 22906, 22898, 22890 and 22882 are also the whole list in IsSelectedHoleCards,
			// and many keys recur in IsShortStackPushSpot. Each method holds its own copy of the
			// keys, so editing one list leaves the others unchanged.
			return CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
			{

				StringLookup.StringTable.Lookup(29030),

				StringLookup.StringTable.Lookup(29038),

				StringLookup.StringTable.Lookup(22922),
				StringLookup.StringTable.Lookup(22914),
				StringLookup.StringTable.Lookup(22906),
				StringLookup.StringTable.Lookup(22898),
				StringLookup.StringTable.Lookup(22890),
				StringLookup.StringTable.Lookup(22882),
				StringLookup.StringTable.Lookup(23874),
				StringLookup.StringTable.Lookup(22728),
				StringLookup.StringTable.Lookup(22738),
				StringLookup.StringTable.Lookup(22748),
				StringLookup.StringTable.Lookup(22758),
				StringLookup.StringTable.Lookup(22768),
				StringLookup.StringTable.Lookup(22778),
				StringLookup.StringTable.Lookup(22788),
				StringLookup.StringTable.Lookup(22798),
				StringLookup.StringTable.Lookup(22808),
				StringLookup.StringTable.Lookup(23022),
				StringLookup.StringTable.Lookup(23032),
				StringLookup.StringTable.Lookup(23042),
				StringLookup.StringTable.Lookup(28270),
				StringLookup.StringTable.Lookup(28280),
				StringLookup.StringTable.Lookup(28290),
				StringLookup.StringTable.Lookup(28300),
				StringLookup.StringTable.Lookup(28310),
				StringLookup.StringTable.Lookup(28320),
				StringLookup.StringTable.Lookup(28330),	
				StringLookup.StringTable.Lookup(28340),
				StringLookup.StringTable.Lookup(23894),
				StringLookup.StringTable.Lookup(28350),
				StringLookup.StringTable.Lookup(28360),
				StringLookup.StringTable.Lookup(28370),
				StringLookup.StringTable.Lookup(28380),
				StringLookup.StringTable.Lookup(28390),
				StringLookup.StringTable.Lookup(28400),
				StringLookup.StringTable.Lookup(28410),
				StringLookup.StringTable.Lookup(28420),
				StringLookup.StringTable.Lookup(28430),
				StringLookup.StringTable.Lookup(28250),
				StringLookup.StringTable.Lookup(28440),
				StringLookup.StringTable.Lookup(28450),
				StringLookup.StringTable.Lookup(28460),
				StringLookup.StringTable.Lookup(28470),
				StringLookup.StringTable.Lookup(28480),
				StringLookup.StringTable.Lookup(28490),
				StringLookup.StringTable.Lookup(28500),
				StringLookup.StringTable.Lookup(28510),
				StringLookup.StringTable.Lookup(22582),
				StringLookup.StringTable.Lookup(28520),
				StringLookup.StringTable.Lookup(28530),
				StringLookup.StringTable.Lookup(28540),
				StringLookup.StringTable.Lookup(28550),
				StringLookup.StringTable.Lookup(28560),
				StringLookup.StringTable.Lookup(28570),
				StringLookup.StringTable.Lookup(28580),
				StringLookup.StringTable.Lookup(22572),
				StringLookup.StringTable.Lookup(28590),
				StringLookup.StringTable.Lookup(28600),
				StringLookup.StringTable.Lookup(28610),
				StringLookup.StringTable.Lookup(28620),
				StringLookup.StringTable.Lookup(28630),
				StringLookup.StringTable.Lookup(28640),
				StringLookup.StringTable.Lookup(22562),
				StringLookup.StringTable.Lookup(28650),
				StringLookup.StringTable.Lookup(28660),
				StringLookup.StringTable.Lookup(28670),
				StringLookup.StringTable.Lookup(28680),
				StringLookup.StringTable.Lookup(28690),
				StringLookup.StringTable.Lookup(22552),
				StringLookup.StringTable.Lookup(28700),
				StringLookup.StringTable.Lookup(28710),
				StringLookup.StringTable.Lookup(28720),
				StringLookup.StringTable.Lookup(28730),
				StringLookup.StringTable.Lookup(22542),
				StringLookup.StringTable.Lookup(28740),
				StringLookup.StringTable.Lookup(28750),
				StringLookup.StringTable.Lookup(28760),
				StringLookup.StringTable.Lookup(22532),
				StringLookup.StringTable.Lookup(28770),
				StringLookup.StringTable.Lookup(28780),
				StringLookup.StringTable.Lookup(22522),
				StringLookup.StringTable.Lookup(28790),
				StringLookup.StringTable.Lookup(22512),
				StringLookup.StringTable.Lookup(23854),
				StringLookup.StringTable.Lookup(23390),
				StringLookup.StringTable.Lookup(23400),
				StringLookup.StringTable.Lookup(23410),
				StringLookup.StringTable.Lookup(23420),
				StringLookup.StringTable.Lookup(23430),
				StringLookup.StringTable.Lookup(23440),
				StringLookup.StringTable.Lookup(23450),
				StringLookup.StringTable.Lookup(23460),
				StringLookup.StringTable.Lookup(23470),
				StringLookup.StringTable.Lookup(22992),
				StringLookup.StringTable.Lookup(23002),
				StringLookup.StringTable.Lookup(23012),
				StringLookup.StringTable.Lookup(22140),
				StringLookup.StringTable.Lookup(22150),
				StringLookup.StringTable.Lookup(22160),
				StringLookup.StringTable.Lookup(22170),
				StringLookup.StringTable.Lookup(22180),
				StringLookup.StringTable.Lookup(22190),
				StringLookup.StringTable.Lookup(22200),
				StringLookup.StringTable.Lookup(22210),
				StringLookup.StringTable.Lookup(23904),
				StringLookup.StringTable.Lookup(28800),
				StringLookup.StringTable.Lookup(22220),
				StringLookup.StringTable.Lookup(22230),
				StringLookup.StringTable.Lookup(22240),
				StringLookup.StringTable.Lookup(22250),
				StringLookup.StringTable.Lookup(22260),
				StringLookup.StringTable.Lookup(22270),
				StringLookup.StringTable.Lookup(22280),
				StringLookup.StringTable.Lookup(22290),
				StringLookup.StringTable.Lookup(28260),
				StringLookup.StringTable.Lookup(28810),
				StringLookup.StringTable.Lookup(22300),
				StringLookup.StringTable.Lookup(22310),
				StringLookup.StringTable.Lookup(22320),
				StringLookup.StringTable.Lookup(22330),
				StringLookup.StringTable.Lookup(22340),
				StringLookup.StringTable.Lookup(22350),
				StringLookup.StringTable.Lookup(22360),
				StringLookup.StringTable.Lookup(21676),
				StringLookup.StringTable.Lookup(21746),
				StringLookup.StringTable.Lookup(28820),
				StringLookup.StringTable.Lookup(28830),
				StringLookup.StringTable.Lookup(28840),
				StringLookup.StringTable.Lookup(28850),
				StringLookup.StringTable.Lookup(28860),
				StringLookup.StringTable.Lookup(28870),
				StringLookup.StringTable.Lookup(21666),
				StringLookup.StringTable.Lookup(21736),
				StringLookup.StringTable.Lookup(28880),
				StringLookup.StringTable.Lookup(28890),
				StringLookup.StringTable.Lookup(28900),
				StringLookup.StringTable.Lookup(28910),
				StringLookup.StringTable.Lookup(28920),
				StringLookup.StringTable.Lookup(21656),
				StringLookup.StringTable.Lookup(21726),
				StringLookup.StringTable.Lookup(28930),
				StringLookup.StringTable.Lookup(28940),
				StringLookup.StringTable.Lookup(28950),
				StringLookup.StringTable.Lookup(28960),
				StringLookup.StringTable.Lookup(21646),
				StringLookup.StringTable.Lookup(21716),	
				StringLookup.StringTable.Lookup(28970),
				StringLookup.StringTable.Lookup(28980),
				StringLookup.StringTable.Lookup(28990),
				StringLookup.StringTable.Lookup(21636),
				StringLookup.StringTable.Lookup(21706),
				StringLookup.StringTable.Lookup(29000),	
				StringLookup.StringTable.Lookup(29010),
				StringLookup.StringTable.Lookup(21626),
				StringLookup.StringTable.Lookup(21696),
				StringLookup.StringTable.Lookup(29020),
				StringLookup.StringTable.Lookup(21616),
				StringLookup.StringTable.Lookup(21686),
				StringLookup.StringTable.Lookup(21606)
			}) && hand.RaisedPreflopThreeBet;
		}
        /// <summary>
        /// Requires hand type 3, a flop made-hand value of 10, 11 or 0, DidPFR false, and
        /// FacingFlopContinuationBet set. The street index of MaxStreetSeen must be at least 1, and
        /// the action at index 1 must be 66.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsFacingFlopBetWithStrongMadeHand(SelvoLio.ILeakBusterHand hand)
		{
			// The street-index guard sits before GetStreetAction(hand, 1), so the action is read
			// only once index 1 has been reached. Take a hand with flop value 11 and DidPFR true:
			// it fails at the third clause, and nothing after that is evaluated.
			return CollectionHelpers.CardTextMatcher.GetHandType(hand) == 3 && CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[]
			{
				10,
				11,
				0
			}) && !hand.DidPFR && hand.FacingFlopContinuationBet && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 1 && CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 66;
		}
        /// <summary>
        /// Shares the hand-type test, the flop value list and the action code 66 with
        /// IsFacingFlopBetWithStrongMadeHand. It adds the draw lists and drops the DidPFR,
        /// facing-bet and street-index tests. A hand can therefore pass this method and fail that
        /// one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsFlopMadeHandWithDraws(SelvoLio.ILeakBusterHand hand)
		{
			// All three value lists accept 0, so a hand qualifies even when its flush or straight
			// draw value is 0. The draw values are cast to int before matching because IsOneOf is
			// handed boxed ints.
			return CollectionHelpers.CardTextMatcher.GetHandType(hand) == 3 && CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[]
			{
				10,
				11,
				0
			}) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FlopFlushDrawValue, new object[]
			{
				6,
				7,
				8,
				9,
				0
			}) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FlopStraightDrawValue, new object[]
			{
				2,
				4,
				5,
				0
			}) && CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 66;
		}
        /// <summary>
        /// Accepts the river action code inclusively from 23 through 44: 23 and 44 pass, while 22
        /// and 45 fail. The street index must reach 3 first, and the same index 3 is then passed to
        /// both GetStreetAction calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsRiverMadeHandInLowRange(SelvoLio.ILeakBusterHand hand)
		{
			// The value list is 10, 11, 0, 28 and 29. It is narrower than the list in
			// IsRiverMadeHandInHighRange, which adds 26 and 27.
			return CollectionHelpers.CardTextMatcher.IsOneOf(hand.RiverMadeHandValueInt, new object[]
			{
				10,
				11,
				0,
				28,
				29
			}) && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 3 && CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 3) >= 23 && !(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 3) > 44);
		}
        /// <summary>
        /// Same shape as IsRiverMadeHandInLowRange, but with a wider value list and an action
        /// window of 67 through 88 inclusive. The two windows do not overlap, so for a given action
        /// code at most one of the two methods can return true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsRiverMadeHandInHighRange(SelvoLio.ILeakBusterHand hand)
		{
			// Example: a hand with river value 26 and action 70 passes. The same hand with action
			// 40 fails here, and it also fails the low-range method because 26 is not in that
			// list.
			return CollectionHelpers.CardTextMatcher.IsOneOf(hand.RiverMadeHandValueInt, new object[]
			{
				10,
				11,
				0,
				26,
				27,
				28,
				29
			}) && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 3 && CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 3) >= 67 && !(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 3) > 88);
		}
        /// <summary>
        /// Needs no hand type or street index. It relies on the CalledFlopContinuationBet flag and
        /// turns away any hand with FacingPreflopThreeBet set. Its value list is the widest of the
        /// flop lists and keeps 10, 11 and 0 from the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsFlopCalledContinuationBet(SelvoLio.ILeakBusterHand hand)
		{
			return CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[]
			{
				10,
				11,
				0,
				21,
				22,
				26,
				27,
				28,
				29
			}) && !hand.FacingPreflopThreeBet && hand.CalledFlopContinuationBet;
		}
        /// <summary>
        /// The only predicate with a single test, so its result depends on HoleCardString alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsSelectedHoleCards(SelvoLio.ILeakBusterHand hand)
		{
			// These four keys are a subset of the list in IsThreeBetWithListedHoleCards.
			return CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
			{
				StringLookup.StringTable.Lookup(22906),
				StringLookup.StringTable.Lookup(22898),
				StringLookup.StringTable.Lookup(22890),
				StringLookup.StringTable.Lookup(22882)
			});
		}
        /// <summary>
        /// Requires hand type 4, a stack under 25 big blinds, a listed hole-card string, and a
        /// preflop action string that starts with the looked-up prefix. StartsWith with one string
        /// argument compares using the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsShortStackPushSpot(SelvoLio.ILeakBusterHand hand)
		{
			// The stack is divided by the hand's big blind size, and the quotient must be strictly
			// below 25. A stack of 2000 with a big blind of 100 gives 20 and passes. A stack of
			// 2500 gives exactly 25 and fails.
			return CollectionHelpers.CardTextMatcher.GetHandType(hand) == 4 && hand.StackSize / hand.HandBigBlindSize < new decimal(25) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
			{
				StringLookup.StringTable.Lookup(23884),
				StringLookup.StringTable.Lookup(23874),
				StringLookup.StringTable.Lookup(22728),
				StringLookup.StringTable.Lookup(22738),
				StringLookup.StringTable.Lookup(22748),
				StringLookup.StringTable.Lookup(22758),
				StringLookup.StringTable.Lookup(22768),
				StringLookup.StringTable.Lookup(22778),
				StringLookup.StringTable.Lookup(22788),
				StringLookup.StringTable.Lookup(22798),
				StringLookup.StringTable.Lookup(22808),
				StringLookup.StringTable.Lookup(23022),
				StringLookup.StringTable.Lookup(23032),
				StringLookup.StringTable.Lookup(23042),
				StringLookup.StringTable.Lookup(28270),
				StringLookup.StringTable.Lookup(23894),
				StringLookup.StringTable.Lookup(23864),
				StringLookup.StringTable.Lookup(23854),
				StringLookup.StringTable.Lookup(23390),
				StringLookup.StringTable.Lookup(23400),
				StringLookup.StringTable.Lookup(23410),
				StringLookup.StringTable.Lookup(23420),
				StringLookup.StringTable.Lookup(23430),
				StringLookup.StringTable.Lookup(23440),
				StringLookup.StringTable.Lookup(23450),
				StringLookup.StringTable.Lookup(23460),
				StringLookup.StringTable.Lookup(23470),
				StringLookup.StringTable.Lookup(22992),
				StringLookup.StringTable.Lookup(23002)
			}) && CollectionHelpers.CardTextMatcher.GetHandType(hand) == 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704));
		}
        /// <summary>
        /// Requires river value 20, 23, 24 or 25 and an action code at street index 3 of exactly
        /// 22.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsRiverMadeHandSpecificValue(SelvoLio.ILeakBusterHand hand)
		{
			// Code 22 is one below the lower bound of IsRiverMadeHandInLowRange, so no hand passes
			// both this method and that one.
			return CollectionHelpers.CardTextMatcher.IsOneOf(hand.RiverMadeHandValueInt, new object[]
			{
				20,
				23,
				24,
				25
			}) && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 3 && CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 3) == 22;
		}
    }
}
