/*
 * Three static predicates on a single hand record, each returning true only when every condition
 * in its chain holds. Each chain combines a preflop filter, a test of the hole-card text against a
 * list of strings fetched from StringTable, and the hand's action flags. Because &&
 * short-circuits, the card array is built, and its lookups run, only for hands that pass the
 * earlier checks. The arrays are rebuilt on every call. No state is shared between the methods.
 * The second and third methods use the same sixteen-entry card list and the same situation and
 * button filters. The third adds a flop made-hand filter and requires both preflop flags before
 * reading its result flag.
 */
using System.Runtime.CompilerServices;
using CollectionHelpers;
using StringTable = StringLookup.StringTable;
using SelvoLio;
namespace PokerLeakRules
{
	internal partial class PreflopLeakChecks
	{
		/// <summary>
		/// Checks, in order, that the stack depth is in range, that the hole cards are in the long
		/// card list and that the player called a preflop three-bet; only then does it report
		/// whether the player was out of position on the flop. The attribute keeps the method a
		/// separate call rather than letting it be inlined into callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsShortStackThreeBetOutOfPosition(ILeakBusterHand hand)
		{
			// The stack depth in big blinds is the effective stack in cents / 100 / big blind size
			// (kept in currency units), and it must fall in [0.01, 85.0). A 5000 cent effective
			// stack at a 1.00 big blind gives 50, which is inside the range. A zero big blind
			// makes the division infinite or NaN, and both fail the checks.
			if ((double)hand.EffectiveStackSizeInCents / 100.0 / (double)hand.HandBigBlindSize >= 0.01 && (double)hand.EffectiveStackSizeInCents / 100.0 / (double)hand.HandBigBlindSize < 85.0 && CardTextMatcher.IsOneOf(hand.HoleCardString, new string[]
			{
				StringTable.Lookup(29038),
				StringTable.Lookup(22922),
				StringTable.Lookup(22914),
				StringTable.Lookup(22906),
				StringTable.Lookup(22898),
				StringTable.Lookup(22890),
				StringTable.Lookup(22882),
				StringTable.Lookup(22728),
				StringTable.Lookup(22738),
				StringTable.Lookup(22748),
				StringTable.Lookup(22758),
				StringTable.Lookup(22768),
				StringTable.Lookup(22778),
				StringTable.Lookup(22788),
				StringTable.Lookup(22798),
				StringTable.Lookup(22808),
				StringTable.Lookup(23032),
				StringTable.Lookup(23042),
				StringTable.Lookup(28270),
				StringTable.Lookup(28280),
				StringTable.Lookup(28290),
				StringTable.Lookup(28300),
				StringTable.Lookup(28310),
				StringTable.Lookup(28320),
				StringTable.Lookup(28330),
				StringTable.Lookup(28340),
				StringTable.Lookup(23894),
				StringTable.Lookup(28350),
				StringTable.Lookup(28360),
				StringTable.Lookup(28370),
				StringTable.Lookup(28380),
				StringTable.Lookup(28390),
				StringTable.Lookup(28400),
				StringTable.Lookup(28410),
				StringTable.Lookup(28420),
				StringTable.Lookup(28430),
				StringTable.Lookup(28250),
				StringTable.Lookup(28440),
				StringTable.Lookup(28450),
				StringTable.Lookup(28460),
				StringTable.Lookup(28470),
				StringTable.Lookup(28480),
				StringTable.Lookup(28490),
				StringTable.Lookup(28500),
				StringTable.Lookup(28510),
				StringTable.Lookup(22582),
				StringTable.Lookup(28520),
				StringTable.Lookup(28530),
				StringTable.Lookup(28540),
				StringTable.Lookup(28550),
				StringTable.Lookup(28560),
				StringTable.Lookup(28570),
				StringTable.Lookup(28580),
				StringTable.Lookup(22572),
				StringTable.Lookup(28590),
				StringTable.Lookup(28600),
				StringTable.Lookup(28610),
				StringTable.Lookup(28620),
				StringTable.Lookup(28630),
				StringTable.Lookup(28640),
				StringTable.Lookup(22562),
				StringTable.Lookup(28650),
				StringTable.Lookup(28660),
				StringTable.Lookup(28670),
				StringTable.Lookup(28680),
				StringTable.Lookup(28690),
				StringTable.Lookup(22552),
				StringTable.Lookup(28700),
				StringTable.Lookup(28710),
				StringTable.Lookup(28720),
				StringTable.Lookup(28730),
				StringTable.Lookup(22542),
				StringTable.Lookup(28740),
				StringTable.Lookup(28750),
				StringTable.Lookup(28760),
				StringTable.Lookup(22532),
				StringTable.Lookup(28770),
				StringTable.Lookup(28780),
				StringTable.Lookup(22522),
				StringTable.Lookup(28790),
				StringTable.Lookup(22512),
				StringTable.Lookup(23390),
				StringTable.Lookup(23400),
				StringTable.Lookup(23410),
				StringTable.Lookup(23420),
				StringTable.Lookup(23430),
				StringTable.Lookup(23440),
				StringTable.Lookup(23450),
				StringTable.Lookup(23460),
				StringTable.Lookup(23470),
				StringTable.Lookup(22992),
				StringTable.Lookup(23002),
				StringTable.Lookup(23012),
				StringTable.Lookup(22140),
				StringTable.Lookup(22150),
				StringTable.Lookup(22160),
				StringTable.Lookup(22170),
				StringTable.Lookup(22180),
				StringTable.Lookup(22190),
				StringTable.Lookup(22200),
				StringTable.Lookup(22210),
				StringTable.Lookup(23904),
				StringTable.Lookup(28800),
				StringTable.Lookup(22220),
				StringTable.Lookup(22230),
				StringTable.Lookup(22240),
				StringTable.Lookup(22250),
				StringTable.Lookup(22260),
				StringTable.Lookup(22270),
				StringTable.Lookup(22280),
				StringTable.Lookup(22290),
				StringTable.Lookup(28260),
				StringTable.Lookup(28810),
				StringTable.Lookup(22300),
				StringTable.Lookup(22310),
				StringTable.Lookup(22320),
				StringTable.Lookup(22330),
				StringTable.Lookup(22340),
				StringTable.Lookup(22350),
				StringTable.Lookup(22360),
				StringTable.Lookup(21676),
				StringTable.Lookup(21746),
				StringTable.Lookup(28820),
				StringTable.Lookup(28830),
				StringTable.Lookup(28840),
				StringTable.Lookup(28850),
				StringTable.Lookup(28860),
				StringTable.Lookup(28870),
				StringTable.Lookup(21666),
				StringTable.Lookup(21736),
				StringTable.Lookup(28880),
				StringTable.Lookup(28890),
				StringTable.Lookup(28900),
				StringTable.Lookup(28910),
				StringTable.Lookup(28920),
				StringTable.Lookup(21656),
				StringTable.Lookup(21726),
				StringTable.Lookup(28930),
				StringTable.Lookup(28940),
				StringTable.Lookup(28950),
				StringTable.Lookup(28960),
				StringTable.Lookup(21646),
				StringTable.Lookup(21716),
				StringTable.Lookup(28970),
				StringTable.Lookup(28980),
				StringTable.Lookup(28990),
				StringTable.Lookup(21636),
				StringTable.Lookup(21706),
				StringTable.Lookup(29000),
				StringTable.Lookup(29010),
				StringTable.Lookup(21626),
				StringTable.Lookup(21696),
				StringTable.Lookup(29020),
				StringTable.Lookup(21616),
				StringTable.Lookup(21686),
				StringTable.Lookup(21606)
			}) && hand.CalledPreflopThreeBet)
			{
				// The result is the negated position flag, so a hand that passes every filter but
				// is in position on the flop yields false.
				return !hand.InPositionOnFlop;
			}
			// Reached when any filter fails, including a NaN or infinite stack depth from a zero
			// big blind.
			return false;
		}

		/// <summary>
		/// Targets button hands with preflop situation code 0 and one of the sixteen listed
		/// holdings where the player voluntarily put money in the pot. It then reports whether the
		/// player also raised preflop. The attribute keeps the method a separate call rather than
		/// letting it be inlined into callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsUnraisedVpipPfrSpot(ILeakBusterHand hand)
		{
			// The situation and position tests come first, so the sixteen lookups and the array
			// allocation happen only for button hands with situation code 0.
			if (CardTextMatcher.GetPreflopSituation(hand) == 0 && hand.Position == PositionType.Button && CardTextMatcher.IsOneOf(hand.HoleCardString, new string[]
			{
				StringTable.Lookup(22738),
				StringTable.Lookup(22748),
				StringTable.Lookup(22758),
				StringTable.Lookup(22768),
				StringTable.Lookup(22778),
				StringTable.Lookup(22788),
				StringTable.Lookup(22798),
				StringTable.Lookup(22808),
				StringTable.Lookup(23400),
				StringTable.Lookup(23410),
				StringTable.Lookup(23420),
				StringTable.Lookup(23430),
				StringTable.Lookup(23440),
				StringTable.Lookup(23450),
				StringTable.Lookup(23460),
				StringTable.Lookup(23470)
			}) && hand.DidVPIP)
			{
				// With DidVPIP true but DidPFR false, for example a call without a raise, the
				// method returns false.
				return hand.DidPFR;
			}
			// Reached when the situation, position, holding or VPIP check fails.
			return false;
		}

		/// <summary>
		/// Applies the same situation, button and holding filters as IsUnraisedVpipPfrSpot, narrows
		/// to flop made-hand values 0, 10, 11, 30, 31 or 32, and requires both VPIP and PFR. It
		/// then reports whether a flop continuation bet was made. The attribute keeps the method a
		/// separate call rather than letting it be inlined into callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ShouldContinuationBetFlop(ILeakBusterHand hand)
		{
			// The flop values are boxed into an object array for the object overload of IsOneOf. A
			// hand whose FlopMadeHandValueInt is, say, 12 fails here whatever its betting flags.
			if (CardTextMatcher.GetPreflopSituation(hand) == 0 && hand.Position == PositionType.Button && CardTextMatcher.IsOneOf(hand.HoleCardString, new string[]
			{
				StringTable.Lookup(22738),
				StringTable.Lookup(22748),
				StringTable.Lookup(22758),
				StringTable.Lookup(22768),
				StringTable.Lookup(22778),
				StringTable.Lookup(22788),
				StringTable.Lookup(22798),
				StringTable.Lookup(22808),
				StringTable.Lookup(23400),
				StringTable.Lookup(23410),
				StringTable.Lookup(23420),
				StringTable.Lookup(23430),
				StringTable.Lookup(23440),
				StringTable.Lookup(23450),
				StringTable.Lookup(23460),
				StringTable.Lookup(23470)
			}) && CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 10, 11, 0, 30, 31, 32 }) && hand.DidVPIP && hand.DidPFR)
			{
				// A qualifying hand that checked the flop, with the bet flag false, returns false,
				// the same as a hand that never qualified.
				return hand.FlopContinuationBetMade;
			}
			// A false result here does not say which condition failed, so callers cannot tell an
			// unmet filter from a missed bet.
			return false;
		}
	}
}
