/*
 * Two static predicates share one filter on an ILeakBusterHand: HandPlaying must return 1 or 2,
 * the position must be cutoff, button or small blind, and the hole-card string must equal one of a
 * fixed set of strings fetched from StringTable by numeric id. CanRaiseFromStealPosition adds a
 * voluntary-entry requirement and then reports whether the hand raised preflop.
 * CanFlopContinuationBet also requires a preflop raise and a flop made-hand value from a short
 * list, then reports whether a flop continuation bet was made. Neither method keeps state or needs
 * a call order, and a hand that fails any filter yields false.
 */
using System.Runtime.CompilerServices;
using CollectionHelpers;
using SelvoLio;
using StringTable = StringLookup.StringTable;

namespace PokerLeakRules
{
    internal partial class PreflopLeakChecks
    {
		/// <summary>
		/// Returns true only when the hand passes the shared filter, DidVPIP is set and DidPFR is
		/// set. A hand that raised but fails the position or card test still gives false.
		/// NoInlining keeps this method as its own call frame, so the JIT does not fold it into
		/// callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CanRaiseFromStealPosition(ILeakBusterHand hand)
		{
			// The && chain short-circuits left to right, so the lookups and object array are built
			// only after the HandPlaying and position tests pass. HandPlaying is called a second
			// time whenever its first result is not 1. IsOneOf receives boxed enums and strings as
			// object[], so matching depends on how it compares objects. The same card list is
			// repeated in CanFlopContinuationBet, so edit both lists together to keep the checks
			// aligned.
			if ((((CardTextMatcher.HandPlaying(hand) == 1 || CardTextMatcher.HandPlaying(hand) == 2) && CardTextMatcher.IsOneOf(hand.Position, new object[]
			{
			PositionType.Cutoff,
			PositionType.Button,
			PositionType.SmallBlind
		})) && CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
			{
			StringTable.Lookup(28280), StringTable.Lookup(28290), StringTable.Lookup(28300), StringTable.Lookup(28310), StringTable.Lookup(28320), StringTable.Lookup(28330),
			StringTable.Lookup(28340), StringTable.Lookup(28360), StringTable.Lookup(28370), StringTable.Lookup(28380), StringTable.Lookup(28390), StringTable.Lookup(28400),
			StringTable.Lookup(28410), StringTable.Lookup(28420), StringTable.Lookup(28430), StringTable.Lookup(28450), StringTable.Lookup(28460), StringTable.Lookup(28470),
			StringTable.Lookup(28480), StringTable.Lookup(28490), StringTable.Lookup(28500), StringTable.Lookup(28510), StringTable.Lookup(28520), StringTable.Lookup(28530),
			StringTable.Lookup(28540), StringTable.Lookup(28550), StringTable.Lookup(28560), StringTable.Lookup(28570), StringTable.Lookup(28580), StringTable.Lookup(28590),
			StringTable.Lookup(28600), StringTable.Lookup(28610), StringTable.Lookup(28620), StringTable.Lookup(28630), StringTable.Lookup(28640), StringTable.Lookup(28650),
			StringTable.Lookup(28660), StringTable.Lookup(28670), StringTable.Lookup(28680), StringTable.Lookup(28690), StringTable.Lookup(28700), StringTable.Lookup(28710),
			StringTable.Lookup(28720), StringTable.Lookup(28730), StringTable.Lookup(22542), StringTable.Lookup(28740), StringTable.Lookup(28750), StringTable.Lookup(28760),
			StringTable.Lookup(22532), StringTable.Lookup(28770), StringTable.Lookup(28780), StringTable.Lookup(22522), StringTable.Lookup(28790), StringTable.Lookup(22512),
			StringTable.Lookup(22140), StringTable.Lookup(22150), StringTable.Lookup(22160), StringTable.Lookup(22170), StringTable.Lookup(22180), StringTable.Lookup(22190),
			StringTable.Lookup(22200), StringTable.Lookup(22210), StringTable.Lookup(22220), StringTable.Lookup(22230), StringTable.Lookup(22240), StringTable.Lookup(22250),
			StringTable.Lookup(22260), StringTable.Lookup(22270), StringTable.Lookup(22280), StringTable.Lookup(22290), StringTable.Lookup(22300), StringTable.Lookup(22310),
			StringTable.Lookup(22320), StringTable.Lookup(22330), StringTable.Lookup(22340), StringTable.Lookup(22350), StringTable.Lookup(22360), StringTable.Lookup(21746),
			StringTable.Lookup(28820), StringTable.Lookup(28830), StringTable.Lookup(28840), StringTable.Lookup(28850), StringTable.Lookup(28860), StringTable.Lookup(28870),
			StringTable.Lookup(21736), StringTable.Lookup(28880), StringTable.Lookup(28890), StringTable.Lookup(28900), StringTable.Lookup(28910), StringTable.Lookup(28920),
			StringTable.Lookup(21726), StringTable.Lookup(28930), StringTable.Lookup(28940), StringTable.Lookup(28950), StringTable.Lookup(28960), StringTable.Lookup(21646),
			StringTable.Lookup(21716), StringTable.Lookup(28970), StringTable.Lookup(28980), StringTable.Lookup(28990), StringTable.Lookup(21636), StringTable.Lookup(21706),
			StringTable.Lookup(29000), StringTable.Lookup(29010), StringTable.Lookup(21626), StringTable.Lookup(21696), StringTable.Lookup(29020), StringTable.Lookup(21616),
			StringTable.Lookup(21686), StringTable.Lookup(21606)
		}) && hand.DidVPIP))
			{
				// This line is reached only after every filter passes, so the result depends only
				// on the preflop raise. For example, a button hand from the list with HandPlaying
				// 2 and DidVPIP set, but which only called, returns false here.
				return hand.DidPFR;
			}
			// Any failed filter lands here, including a hand that never entered the pot
			// voluntarily.
			return false;
		}
        
        
        /// <summary>
        /// Returns true only for a hand that passes the shared filter, has a listed flop made-hand
        /// value, entered voluntarily, raised preflop and then made the flop continuation bet.
        /// Unlike CanRaiseFromStealPosition, DidPFR is a precondition here rather than the answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanFlopContinuationBet(ILeakBusterHand hand)
    {
		// The flop value must be one of 10, 11, 0, 30, 31 or 32, and order does not matter for
		// this membership test. A value such as 20 fails and returns false even if a bet was made.
		// As above, the short-circuit skips the string lookups when position or HandPlaying fails.
		if (((((CardTextMatcher.HandPlaying(hand) == 1 || CardTextMatcher.HandPlaying(hand) == 2) && CardTextMatcher.IsOneOf(hand.Position, new object[]
		{
			PositionType.Cutoff,
			PositionType.Button,
			PositionType.SmallBlind
		})) && CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
		{
			StringTable.Lookup(28280), StringTable.Lookup(28290), StringTable.Lookup(28300), StringTable.Lookup(28310), StringTable.Lookup(28320), StringTable.Lookup(28330),
			StringTable.Lookup(28340), StringTable.Lookup(28360), StringTable.Lookup(28370), StringTable.Lookup(28380), StringTable.Lookup(28390), StringTable.Lookup(28400),
			StringTable.Lookup(28410), StringTable.Lookup(28420), StringTable.Lookup(28430), StringTable.Lookup(28450), StringTable.Lookup(28460), StringTable.Lookup(28470),
			StringTable.Lookup(28480), StringTable.Lookup(28490), StringTable.Lookup(28500), StringTable.Lookup(28510), StringTable.Lookup(28520), StringTable.Lookup(28530),
			StringTable.Lookup(28540), StringTable.Lookup(28550), StringTable.Lookup(28560), StringTable.Lookup(28570), StringTable.Lookup(28580), StringTable.Lookup(28590),
			StringTable.Lookup(28600), StringTable.Lookup(28610), StringTable.Lookup(28620), StringTable.Lookup(28630), StringTable.Lookup(28640), StringTable.Lookup(28650),
			StringTable.Lookup(28660), StringTable.Lookup(28670), StringTable.Lookup(28680), StringTable.Lookup(28690), StringTable.Lookup(28700), StringTable.Lookup(28710),
			StringTable.Lookup(28720), StringTable.Lookup(28730), StringTable.Lookup(22542), StringTable.Lookup(28740), StringTable.Lookup(28750), StringTable.Lookup(28760),
			StringTable.Lookup(22532), StringTable.Lookup(28770), StringTable.Lookup(28780), StringTable.Lookup(22522), StringTable.Lookup(28790), StringTable.Lookup(22512),
			StringTable.Lookup(22140), StringTable.Lookup(22150), StringTable.Lookup(22160), StringTable.Lookup(22170), StringTable.Lookup(22180), StringTable.Lookup(22190),
			StringTable.Lookup(22200), StringTable.Lookup(22210), StringTable.Lookup(22220), StringTable.Lookup(22230), StringTable.Lookup(22240), StringTable.Lookup(22250),
			StringTable.Lookup(22260), StringTable.Lookup(22270), StringTable.Lookup(22280), StringTable.Lookup(22290), StringTable.Lookup(22300), StringTable.Lookup(22310),
			StringTable.Lookup(22320), StringTable.Lookup(22330), StringTable.Lookup(22340), StringTable.Lookup(22350), StringTable.Lookup(22360), StringTable.Lookup(21746),
			StringTable.Lookup(28820), StringTable.Lookup(28830), StringTable.Lookup(28840), StringTable.Lookup(28850), StringTable.Lookup(28860), StringTable.Lookup(28870),
			StringTable.Lookup(21736), StringTable.Lookup(28880), StringTable.Lookup(28890), StringTable.Lookup(28900), StringTable.Lookup(28910), StringTable.Lookup(28920),
			StringTable.Lookup(21726), StringTable.Lookup(28930), StringTable.Lookup(28940), StringTable.Lookup(28950), StringTable.Lookup(28960), StringTable.Lookup(21646),
			StringTable.Lookup(21716), StringTable.Lookup(28970), StringTable.Lookup(28980), StringTable.Lookup(28990), StringTable.Lookup(21636), StringTable.Lookup(21706),
			StringTable.Lookup(29000), StringTable.Lookup(29010), StringTable.Lookup(21626), StringTable.Lookup(21696), StringTable.Lookup(29020), StringTable.Lookup(21616),
			StringTable.Lookup(21686), StringTable.Lookup(21606)
		}) && CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[]
		{
			10,
			11,
			0,
			30,
			31,
			32
		})) && hand.DidVPIP) && hand.DidPFR)
        {
            // Every precondition holds, so the answer comes only from whether the continuation bet
            // was made. For example, a small-blind raiser who checked the flop gets false.
            return hand.FlopContinuationBetMade;
        }
        // A hand reaches this line on any failed check: wrong position, a card string not in the
        // list, an unlisted flop value, or no voluntary entry or preflop raise.
        return false;
    }
    }
}
