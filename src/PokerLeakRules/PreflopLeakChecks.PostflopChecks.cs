/*
 * Static predicates that classify one hand, with no shared state and no required call order. Each
 * one ANDs membership tests from IsOneOf on integer made-hand codes, board-texture codes from
 * GetBoardTexture at index 1 to 3, and pot or draw-count thresholds. Helpers are called afresh on
 * every check, so results depend only on the hand passed in.
 */
using SelvoLio;
using IZalvoTraHand = SelvoLio.ILeakBusterHand;

namespace PokerLeakRules
{
	internal partial class PreflopLeakChecks
	{
		public static bool ShouldAvoidBluffRaise(IZalvoTraHand a)
		{
			// Any single failed condition returns false. True needs flop, turn and river codes all
			// in their lists (the turn and river lists drop 45), no preflop three-bet faced, no
			// position index 3 or 4 whose action string starts with the looked-up prefix, and
			// textures exactly 44, 22, then 1 or 22.
			if (!CollectionHelpers.CardTextMatcher.IsOneOf(a.FlopMadeHandValueInt, 20, 23, 24, 25, 43, 44, 45, 46, 47, 48) || !CollectionHelpers.CardTextMatcher.IsOneOf(a.TurnMadeHandValueInt, 20, 23, 24, 25, 43, 44, 46, 47, 48) || !CollectionHelpers.CardTextMatcher.IsOneOf(a.RiverMadeHandValueInt, 20, 23, 24, 25, 43, 44, 46, 47, 48) || a.FacingPreflopThreeBet || (CollectionHelpers.CardTextMatcher.GetPositionIndex(a) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(a) <= 4 && a.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704))) || (CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) != 44 || CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 2) != 22 || !CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3), 1, 22)))
			{
				return false;
			}
			return true;
		}
		public static bool IsThinRiverValueBet(IZalvoTraHand a)
		{
			// The pot comparisons are strict: a river bet of 0.25 pot with a stack-to-pot ratio of
			// 0.5 passes, but a bet of exactly 0.3 pot or a ratio of exactly 0.35 fails. The hand
			// also needs fewer than two open-ended straight draws.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.RiverMadeHandValueInt, 20, 23, 24, 40, 41, 42, 60, 61, 62, 63, 64, 65, 66, 67, 68, 80, 81, 82, 83, 100, 101, 102, 103, 120, 121, 122, 140, 141, 142, 160, 161) && a.RiverMadeBetPctOfPot < 0.3 && a.RiverStackToPotRatio > 0.35 && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3), 33, 44) && CollectionHelpers.CardTextMatcher.GetNumberOfStraightDraws(a, StraightType.OpenEnded) < 2;
		}
		public static bool IsRiverTripsOnBoard(IZalvoTraHand a)
		{
			// All three texture indexes must return 11 at the same time.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.RiverMadeHandValueInt, 10, 11, 0, 21, 22, 24, 25, 26, 27) && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) == 11 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 2) == 11 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3) == 11;
		}
		public static bool IsFlopTripsBoard(IZalvoTraHand a)
		{
			// The two lists overlap only in 24 and 25, so only those flop codes can make this
			// return true.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.FlopMadeHandValueInt, 20, 23, 24, 25) && CollectionHelpers.CardTextMatcher.IsOneOf(a.FlopMadeHandValueInt, 21, 22, 24, 25, 26, 27) && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) == 11 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 2) == 11 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3) == 11;
		}
		public static bool IsRiverOverpairVpip(IZalvoTraHand a)
		{
			// The final range check accepts any count from 0 to 9, so a count of 10 or more, or a
			// negative one, returns false.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.RiverMadeHandValueInt, 10, 11, 0, 26, 27, 28, 29, 30, 31, 32, 44, 45, 49, 69) && a.DidVPIP && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) == 44 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 2) == 22 && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3), 12, 21, 23, 34, 44, 67) && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetNumberOfStraightDrawsToBeatNuts(a, StraightType.OpenEnded, StreetType.Flop), 0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
		}
		public static bool ShouldBetFlopDraw(IZalvoTraHand a)
		{
			// The bet test is negated: a flop bet of 0.5 pot passes, while 0.6 pot or more returns
			// false.
			if (!CollectionHelpers.CardTextMatcher.IsOneOf(a.FlopMadeHandValueInt, 40, 41, 42, 60, 61, 62, 63, 64, 65, 66, 67, 68) || !(a.FlopMadeBetPctOfPot < 0.6) || a.FacingPreflopThreeBet || (CollectionHelpers.CardTextMatcher.GetPositionIndex(a) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(a) <= 4 && a.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704))) || !CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1), 33, 43, 44))
			{
				return false;
			}
			return true;
		}
		public static bool IsRiverFlushDrawOutOfPosition(IZalvoTraHand a)
		{
			// Shares every condition with IsRiverFlushDrawOopBlank except the index 3 texture.
			// That list here excludes 22, so the two methods never both return true for the same
			// hand.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.RiverMadeHandValueInt, 10, 11, 0, 28, 29, 30, 31, 32) && CollectionHelpers.CardTextMatcher.IsOneOf((int)a.FlopFlushDrawValue, 1, 2, 3, 4, 5, 6) && a.DidVPIP && !a.InPositionOnFlop && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) == 11 && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3), 21, 23, 43, 44, 87, 88);
		}
		public static bool IsRiverFlushDrawOopBlank(IZalvoTraHand a)
		{
			// Flush draw values are cast to int, and only values 1 to 6 count.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.RiverMadeHandValueInt, 10, 11, 0, 28, 29, 30, 31, 32) && CollectionHelpers.CardTextMatcher.IsOneOf((int)a.FlopFlushDrawValue, 1, 2, 3, 4, 5, 6) && a.DidVPIP && !a.InPositionOnFlop && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) == 11 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 3) == 22;
		}
		public static bool IsFlopDrawWithTurnFlush(IZalvoTraHand a)
		{
			// The turn flush draw must be one of the three two-card kinds listed, so any other
			// kind returns false.
			return CollectionHelpers.CardTextMatcher.IsOneOf(a.FlopMadeHandValueInt, 26, 27, 28, 29, 44, 45) && a.DidVPIP && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 1) == 11 && CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 2) == 11 && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetNumberOfStraightDrawsToBeatNuts(a, StraightType.OpenEnded, StreetType.Turn), 0, 1, 2, 3, 4, 5, 6, 7, 8, 9) && (a.TurnFlushDrawValue == FlushDrawType.TwoCardNutFlushDraw || a.TurnFlushDrawValue == FlushDrawType.TwoCardHighFlushDraw || a.TurnFlushDrawValue == FlushDrawType.TwoCardLowFlushDraw);
		}
		public static bool IsTurnMadeHandWithDraw(IZalvoTraHand a)
		{
			// Casts the TurnMadeHandValue enum itself rather than reading an integer property, and
			// accepts index 2 textures 2 or 11.
			return CollectionHelpers.CardTextMatcher.IsOneOf((int)a.TurnMadeHandValue, 26, 27, 28, 29) && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardTexture(a, 2), 2, 11);
		}
	}
}
