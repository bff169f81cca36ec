/*
 * Flags a hand as a three-bet leak by checking, in order, that the player three-bet, that the
 * hole-card text matches one entry in a fixed list of looked-up strings, that the position index
 * is 3 or 4, and that the preflop action text begins with one more looked-up prefix. Each test
 * runs only when the ones before it passed, because the conditions short-circuit and the later
 * ones sit inside nested ifs. The method keeps no state of its own and reads only the hand it is
 * given, so repeated calls with the same hand give the same answer as long as the hand and the
 * lookups do.
 */
using SelvoLio;

namespace PokerLeakFilters
{
	internal partial class ColdCallLeakFilter
	{
		/// <summary>
		/// The JIT never inlines this method, so it keeps its own frame in stack traces and
		/// profiles; the attribute has no effect on the value returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsThreeBetLeak(ILeakBusterHand hand)
		{
			// Because && short-circuits, a hand with DidThreeBet false returns false without
			// building the array or doing any lookup. Otherwise a new object array of more than a
			// hundred looked-up strings is built on every call, and the hand passes only if
			// IsOneOf returns true for HoleCardString against it. Adding or removing an entry
			// changes which hole cards can ever be flagged; the position and prefix tests below
			// never see hands that fail here. Reading hand.HoleCardString or hand.DidThreeBet on a
			// null hand throws a NullReferenceException before any of this runs.
			if (hand.DidThreeBet && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
			{
				StringLookup.StringTable.Lookup(22922),
				StringLookup.StringTable.Lookup(22914),
				StringLookup.StringTable.Lookup(22906),
				StringLookup.StringTable.Lookup(22898),
				StringLookup.StringTable.Lookup(22890),
				StringLookup.StringTable.Lookup(22882),
				StringLookup.StringTable.Lookup(22738),
				StringLookup.StringTable.Lookup(22748),
				StringLookup.StringTable.Lookup(22758),
				StringLookup.StringTable.Lookup(22768),
				StringLookup.StringTable.Lookup(22778),
				StringLookup.StringTable.Lookup(22788),
				StringLookup.StringTable.Lookup(22798),
				StringLookup.StringTable.Lookup(22808),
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
				StringLookup.StringTable.Lookup(23400),
				StringLookup.StringTable.Lookup(23410),
				StringLookup.StringTable.Lookup(23420),
				StringLookup.StringTable.Lookup(23430),
				StringLookup.StringTable.Lookup(23440),
				StringLookup.StringTable.Lookup(23450),
				StringLookup.StringTable.Lookup(23460),
				StringLookup.StringTable.Lookup(23470),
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
			}))
			{
				// GetPositionIndex is called up to twice for each hand; a hand in position 3 returns on
				// the first test and only other positions reach the second. Any position other
				// than 3 or 4 drops through to the final false, even when the cards and the
				// three-bet both match. If GetPositionIndex does work that is costly or changes state,
				// reading it once into a local keeps the same result while calling it only once.
				if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) == 3 || CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) == 4)
				{
					// Once the cards and the position pass, this prefix test alone decides the
					// result, so a hand that matches everything else but whose preflop actions
					// start differently returns false here rather than at the end. The
					// single-argument StartsWith overload compares using the current culture, so
					// its outcome follows the culture the process runs under. A null
					// PreflopActionsString throws a NullReferenceException at this point instead
					// of returning false.
					return hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704));
				}
			}
			// Shared exit for a hand that did not three-bet, whose hole-card text matched no entry
			// in the list, or whose position fell outside the two accepted values; the caller gets
			// the same false for each case and cannot tell which test failed. No exception is
			// thrown and nothing is recorded on any of these paths.
			return false;
		}
	}
}
