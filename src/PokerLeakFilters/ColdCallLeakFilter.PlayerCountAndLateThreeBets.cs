/*
 * Five static predicates classify an ILeakBusterHand by chaining conditions with && over the flop
 * player count, a position, the three-bet flag and the hole-card string, where the card candidates
 * are strings fetched from StringLookup.StringTable by numeric key. The methods hold no state and
 * do not call one another. Each one builds its candidate arrays anew on every call and passes them
 * to CollectionHelpers.CardTextMatcher.IsOneOf. Because && short-circuits, a later array is built
 * and its lookups run only once every earlier condition has passed.
 */
using System.Runtime.CompilerServices;
using SelvoLio;

namespace PokerLeakFilters
{
    internal partial class ColdCallLeakFilter
    {
        /// <summary>
        /// NoInlining keeps this method as a real call that the JIT will not fold into its callers;
        /// the same applies to the four methods below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFourHandedCallHand(ILeakBusterHand hand)
        {
			// The count is wrapped in an int?, and GetValueOrDefault turns a null count into 0, so
			// a null count can never equal 4 and the method returns false.
			int? num = new int?(hand.NumberOfPlayersSawFlop);
			// The chain runs in this order: the count must equal 4, the hole cards must match the
			// long list, the count is read again and must be 3 or 4, and the preflop actions must
			// start with the string at key 18704. If the property returns 4 again on the second
			// read, the 3-or-4 test always passes because of the first check. The long array is
			// only built when the count is 4. StartsWith(string) compares using the current
			// culture.
			return num.GetValueOrDefault() == 4 && num != null && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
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
			}) && ((num = new int?(hand.NumberOfPlayersSawFlop)).GetValueOrDefault() == 3 || num.GetValueOrDefault() == 4) && num != null && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704));
        }

        /// <summary>
        /// This method uses the same pattern as the four-handed method, but requires three players
        /// at the flop and checks the first raiser's position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsThreeHandedRaiserHand(ILeakBusterHand hand)
        {
			// As above, a null count becomes 0 and fails the == 3 test.
			int? num = new int?(hand.NumberOfPlayersSawFlop);
			// FirstRaiserPositionType is cast to int and checked against the boxed ints 0 through
			// 5, so a position whose numeric value is 6 or more, or negative, makes the method
			// return false. The five card keys here (22552, 22542, 22532, 22522, 22512) all appear
			// in the four-handed list and in the late-position list below. The re-read count is
			// checked for 3 or 4, and the prefix uses the same key 18704.
			return num.GetValueOrDefault() == 3 && num != null && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, new object[]
			{
				0,
				1,
				2,
				3,
				4,
				5
			}) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
			{
				StringLookup.StringTable.Lookup(22552),
				StringLookup.StringTable.Lookup(22542),
				StringLookup.StringTable.Lookup(22532),
				StringLookup.StringTable.Lookup(22522),
				StringLookup.StringTable.Lookup(22512)
			}) && ((num = new int?(hand.NumberOfPlayersSawFlop)).GetValueOrDefault() == 3 || num.GetValueOrDefault() == 4) && num != null && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704));
        }

        /// <summary>
        /// The method matches when the hero is in the cutoff or on the button, holds one of six
        /// listed cards and three-bet. The card list is the five keys from the three-handed method
        /// plus 22562. DidThreeBet is tested last, so the card array is built even for hands that
        /// did not three-bet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLatePositionThreeBetHand(ILeakBusterHand hand)
        {
            // Position is passed as a boxed PositionType rather than cast to int as at the raiser
            // check. The candidates are therefore boxed enum values, and a match depends on how
            // IsOneOf compares boxed values.
            return CollectionHelpers.CardTextMatcher.IsOneOf(hand.Position, new object[]
            {
                PositionType.Cutoff,
                PositionType.Button
            }) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
            {
                StringLookup.StringTable.Lookup(22562),
                StringLookup.StringTable.Lookup(22552),
                StringLookup.StringTable.Lookup(22542),
                StringLookup.StringTable.Lookup(22532),
                StringLookup.StringTable.Lookup(22522),
                StringLookup.StringTable.Lookup(22512)
            }) && hand.DidThreeBet;
        }

        /// <summary>
        /// This method uses the same position and three-bet test as the method above, with a
        /// separate four-key card list (23894, 28250, 22582, 22572). None of these keys appear in
        /// the six-key late-position list, and all four appear in the four-handed list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLatePositionThreeBetPremium(ILeakBusterHand hand)
        {
            // DidThreeBet comes before the card check here. A hand without a three-bet therefore
            // returns false before the four lookups run.
            return CollectionHelpers.CardTextMatcher.IsOneOf(hand.Position, new object[]
            {
                PositionType.Cutoff,
                PositionType.Button
            }) && hand.DidThreeBet && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
            {
                StringLookup.StringTable.Lookup(23894),
                StringLookup.StringTable.Lookup(28250),
                StringLookup.StringTable.Lookup(22582),
                StringLookup.StringTable.Lookup(22572)
            });
        }

        /// <summary>
        /// This method has the same structure as the premium check, but its four card keys (22906,
        /// 22898, 22890, 22882) are the first four entries of the four-handed list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLatePositionThreeBetSuited(ILeakBusterHand hand)
        {
            // The order is position, then three-bet flag, then cards. A button hand with
            // DidThreeBet false stops at the second test, without building the array.
            return CollectionHelpers.CardTextMatcher.IsOneOf(hand.Position, new object[]
            {
                PositionType.Cutoff,
                PositionType.Button
            }) && hand.DidThreeBet && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
            {
                StringLookup.StringTable.Lookup(22906),
                StringLookup.StringTable.Lookup(22898),
                StringLookup.StringTable.Lookup(22890),
                StringLookup.StringTable.Lookup(22882)
            });
        }
    }
}
