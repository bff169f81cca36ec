/*
 * Static predicates test one ILeakBusterHand and share no state, so they can be called in any
 * order. Each chains checks on position, raiser code, made-hand codes, street board patterns or
 * action strings against StringTable entries. Since && and || stop at the deciding term, later
 * lookups and pattern calls run only when earlier terms allow.
 */
using System.Runtime.CompilerServices;
using StringTable = StringLookup.StringTable;
using CollectionHelpers;
using SelvoLio;

namespace PokerLeakFilters
{
	internal partial class ColdCallLeakFilter
	{
		/// <summary>
		/// Matches a blind hand that faces a raiser, with or without callers, holds one of the
		/// listed cards and cold-called. The raiser code must be 6, 1, 2, 3 or 4, which includes 3
		/// and 4, so any hand matching IsBlindColdCallVsLateRaise also matches here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsBlindColdCallVsEarlyRaise(ILeakBusterHand hand)
		{
			// The hole-card entries are fetched as arguments only once the first three checks
			// pass, and before DidColdCall is read.
			return CardTextMatcher.IsOneOf(hand.Position, PositionType.BigBlind, PositionType.SmallBlind) && CardTextMatcher.IsOneOf(hand.FirstRaiserPositionType, (short)6, (short)1, (short)2, (short)3, (short)4) && CardTextMatcher.IsOneOf(hand.PreflopActionFacingPlayer, PreflopActionFacingPlayerType.Raiser, PreflopActionFacingPlayerType.RaiserPlusCallers) && CardTextMatcher.IsOneOf(hand.HoleCardString, StringTable.Lookup(23874), StringTable.Lookup(22728), StringTable.Lookup(22738), StringTable.Lookup(22748), StringTable.Lookup(22758), StringTable.Lookup(22768), StringTable.Lookup(22778), StringTable.Lookup(22788), StringTable.Lookup(22798), StringTable.Lookup(22808), StringTable.Lookup(23022), StringTable.Lookup(23032), StringTable.Lookup(23042), StringTable.Lookup(22992), StringTable.Lookup(23894), StringTable.Lookup(28350), StringTable.Lookup(23854), StringTable.Lookup(23002), StringTable.Lookup(23904), StringTable.Lookup(28250), StringTable.Lookup(28440), StringTable.Lookup(23390), StringTable.Lookup(23012), StringTable.Lookup(28800), StringTable.Lookup(28260), StringTable.Lookup(22582), StringTable.Lookup(23400), StringTable.Lookup(21676), StringTable.Lookup(22572), StringTable.Lookup(23410), StringTable.Lookup(21666), StringTable.Lookup(22562), StringTable.Lookup(23420), StringTable.Lookup(22552), StringTable.Lookup(23430), StringTable.Lookup(23440), StringTable.Lookup(23450), StringTable.Lookup(23460), StringTable.Lookup(23470)) && hand.DidColdCall;
		}

		/// <summary>
		/// Same tests and hole-card list as IsBlindColdCallVsEarlyRaise, but the raiser code is
		/// narrowed to 3 or 4, so a code of 6 matches only the early variant.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsBlindColdCallVsLateRaise(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(hand.Position, PositionType.BigBlind, PositionType.SmallBlind) && CardTextMatcher.IsOneOf(hand.FirstRaiserPositionType, (short)3, (short)4) && CardTextMatcher.IsOneOf(hand.PreflopActionFacingPlayer, PreflopActionFacingPlayerType.Raiser, PreflopActionFacingPlayerType.RaiserPlusCallers) && CardTextMatcher.IsOneOf(hand.HoleCardString, StringTable.Lookup(23874), StringTable.Lookup(22728), StringTable.Lookup(22738), StringTable.Lookup(22748), StringTable.Lookup(22758), StringTable.Lookup(22768), StringTable.Lookup(22778), StringTable.Lookup(22788), StringTable.Lookup(22798), StringTable.Lookup(22808), StringTable.Lookup(23022), StringTable.Lookup(23032), StringTable.Lookup(23042), StringTable.Lookup(22992), StringTable.Lookup(23894), StringTable.Lookup(28350), StringTable.Lookup(23854), StringTable.Lookup(23002), StringTable.Lookup(23904), StringTable.Lookup(28250), StringTable.Lookup(28440), StringTable.Lookup(23390), StringTable.Lookup(23012), StringTable.Lookup(28800), StringTable.Lookup(28260), StringTable.Lookup(22582), StringTable.Lookup(23400), StringTable.Lookup(21676), StringTable.Lookup(22572), StringTable.Lookup(23410), StringTable.Lookup(21666), StringTable.Lookup(22562), StringTable.Lookup(23420), StringTable.Lookup(22552), StringTable.Lookup(23430), StringTable.Lookup(23440), StringTable.Lookup(23450), StringTable.Lookup(23460), StringTable.Lookup(23470)) && hand.DidColdCall;
		}

		/// <summary>
		/// Needs a preflop raise and, on flop, turn and river, a continuation bet that was both
		/// possible and made; one missing bet returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsFullBarrelPfrRiverMade(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(hand.RiverMadeHandValueInt, 10, 11, 0, 27, 28, 29, 30, 31, 32, 49) && hand.DidPFR && hand.FlopContinuationBetPossible && hand.FlopContinuationBetMade && hand.TurnContinuationBetPossible && hand.TurnContinuationBetMade && hand.RiverContinuationBetPossible && hand.RiverContinuationBetMade;
		}

		/// <summary>
		/// Patterns for indices 1, 2 and 3 must be 44, 22 and 44; the river list is the first seven
		/// codes of IsFullBarrelPfrRiverMade's list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsRiverMadeWithBoardPatternA(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(hand.RiverMadeHandValueInt, 10, 11, 0, 27, 28, 29, 30) && CardTextMatcher.GetStreetBoardPattern(hand, 1) == 44 && CardTextMatcher.GetStreetBoardPattern(hand, 2) == 22 && CardTextMatcher.GetStreetBoardPattern(hand, 3) == 44;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MatchesBoardPatternC(ILeakBusterHand hand)
		{
			return CardTextMatcher.GetStreetBoardPattern(hand, 1) == 44 && CardTextMatcher.GetStreetBoardPattern(hand, 2) == 44 && CardTextMatcher.GetStreetBoardPattern(hand, 3) == 66;
		}

		/// <summary>
		/// GetBoardValue must give 3 or 4 before any street pattern is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MatchesBoardPatternD(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(CardTextMatcher.GetBoardValue(hand), 3, 4) && CardTextMatcher.GetStreetBoardPattern(hand, 1) == 44 && CardTextMatcher.GetStreetBoardPattern(hand, 2) == 11 && CardTextMatcher.GetStreetBoardPattern(hand, 3) == 11;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MatchesBoardPatternE(ILeakBusterHand hand)
		{
			return CardTextMatcher.GetStreetBoardPattern(hand, 1) == 11 && CardTextMatcher.GetStreetBoardPattern(hand, 2) == 11 && CardTextMatcher.GetStreetBoardPattern(hand, 3) == 11;
		}

		/// <summary>
		/// Differs from MatchesBoardPatternG only at index 1, where G wants 11.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MatchesBoardPatternF(ILeakBusterHand hand)
		{
			return CardTextMatcher.GetStreetBoardPattern(hand, 1) == 22 && CardTextMatcher.GetStreetBoardPattern(hand, 2) == 44 && CardTextMatcher.GetStreetBoardPattern(hand, 3) == 44;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MatchesBoardPatternG(ILeakBusterHand hand)
		{
			return CardTextMatcher.GetStreetBoardPattern(hand, 1) == 11 && CardTextMatcher.GetStreetBoardPattern(hand, 2) == 44 && CardTextMatcher.GetStreetBoardPattern(hand, 3) == 44;
		}

		/// <summary>
		/// String.Equals compares ordinally; turn and river share one entry. A null action string
		/// throws instead of returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasPassiveLineAllStreets(ILeakBusterHand hand)
		{
			return hand.FlopActionsString.Equals(StringTable.Lookup(26432)) && hand.TurnActionsString.Equals(StringTable.Lookup(18710)) && hand.RiverActionsString.Equals(StringTable.Lookup(18710));
		}

		/// <summary>
		/// Flop and river must equal one entry, and the turn must equal the turn entry of
		/// HasPassiveLineAllStreets.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasAlternatePassiveLine(ILeakBusterHand hand)
		{
			return hand.FlopActionsString.Equals(StringTable.Lookup(26496)) && hand.TurnActionsString.Equals(StringTable.Lookup(18710)) && hand.RiverActionsString.Equals(StringTable.Lookup(26496));
		}

		/// <summary>
		/// Codes 21, 22 and 26 appear here but in neither river list above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsRiverShowdownVpipHand(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(hand.RiverMadeHandValueInt, 21, 22, 26, 27, 28, 29, 49) && hand.DidVPIP && hand.SawShowdown;
		}

		/// <summary>
		/// Either test suffices; the flop string is compared only when the value check fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsFlopMadeHandOrCheckRaised(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, 10, 11, 0, 21, 22, 25, 26, 27, 28, 29) || hand.FlopActionsString.Equals(StringTable.Lookup(26480));
		}

		/// <summary>
		/// Same value list and table entry as IsFlopMadeHandOrCheckRaised, so both give equal
		/// results for any hand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsFlopMadeHandOrCheckRaisedAlt(ILeakBusterHand hand)
		{
			return CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, 10, 11, 0, 21, 22, 25, 26, 27, 28, 29) || hand.FlopActionsString.Equals(StringTable.Lookup(26480));
		}
	}
}
