/*
 * Two leak tests for one hand record that share the same made-hand value set, voluntary-entry
 * check and action-code test at street index 1, all through CardTextMatcher. The first also
 * requires the hole cards to match a list fetched from the string table, a position group of 3 or
 * 4 and a preflop action prefix. The second drops those three checks and instead requires that the
 * hand called a preflop three-bet. Both return false as soon as any condition fails, and neither
 * keeps state between calls.
 */
namespace PokerLeakRules
{
    using System;
    using System.Runtime.CompilerServices;
    using SelvoLio;
    using StringTable = StringLookup.StringTable;
    using CardTextMatcher = CollectionHelpers.CardTextMatcher;

    internal partial class PreflopLeakChecks
    {
        /// <summary>
        /// Returns true only when every nested check passes. The hole-card list is rebuilt with a
        /// string-table lookup per entry on each call, even when a later check would reject the
        /// hand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsWeakFlopCallLeak(ILeakBusterHand hand)
        {
            // Read once and passed as is, so how cards are compared (case, card order) depends
            // entirely on IsOneOf.
            string holeCards = hand.HoleCardString;
            // Declared as string[] but held as object[] through array covariance, which is what
            // IsOneOf's parameter accepts. As a membership list, a repeated entry would change
            // nothing.
            object[] weakHands = new string[]
            {
                StringTable.Lookup(29038), StringTable.Lookup(22922), StringTable.Lookup(22914), StringTable.Lookup(22906), StringTable.Lookup(22898), StringTable.Lookup(22890), StringTable.Lookup(22882), StringTable.Lookup(22728), StringTable.Lookup(22738), StringTable.Lookup(22748), StringTable.Lookup(22758), StringTable.Lookup(22768), StringTable.Lookup(22778), StringTable.Lookup(22788), StringTable.Lookup(22798), StringTable.Lookup(22808), StringTable.Lookup(23032), StringTable.Lookup(23042), StringTable.Lookup(28270), StringTable.Lookup(28280), StringTable.Lookup(28290), StringTable.Lookup(28300), StringTable.Lookup(28310), StringTable.Lookup(28320), StringTable.Lookup(28330), StringTable.Lookup(28340), StringTable.Lookup(23894), StringTable.Lookup(28350), StringTable.Lookup(28360), StringTable.Lookup(28370), StringTable.Lookup(28380), StringTable.Lookup(28390), StringTable.Lookup(28400), StringTable.Lookup(28410), StringTable.Lookup(28420), StringTable.Lookup(28430), StringTable.Lookup(28250),
                StringTable.Lookup(28440), StringTable.Lookup(28450), StringTable.Lookup(28460), StringTable.Lookup(28470), StringTable.Lookup(28480), StringTable.Lookup(28490), StringTable.Lookup(28500), StringTable.Lookup(28510), StringTable.Lookup(22582), StringTable.Lookup(28520), StringTable.Lookup(28530), StringTable.Lookup(28540), StringTable.Lookup(28550), StringTable.Lookup(28560), StringTable.Lookup(28570), StringTable.Lookup(28580), StringTable.Lookup(22572), StringTable.Lookup(28590), StringTable.Lookup(28600), StringTable.Lookup(28610), StringTable.Lookup(28620), StringTable.Lookup(28630), StringTable.Lookup(28640), StringTable.Lookup(22562), StringTable.Lookup(28650), StringTable.Lookup(28660), StringTable.Lookup(28670), StringTable.Lookup(28680), StringTable.Lookup(28690), StringTable.Lookup(22552), StringTable.Lookup(28700), StringTable.Lookup(28710), StringTable.Lookup(28720), StringTable.Lookup(28730), StringTable.Lookup(22542), StringTable.Lookup(28740), StringTable.Lookup(28750), StringTable.Lookup(28760), StringTable.Lookup(22532), StringTable.Lookup(28770), StringTable.Lookup(28780), StringTable.Lookup(22522), StringTable.Lookup(28790), StringTable.Lookup(22512), StringTable.Lookup(23390), StringTable.Lookup(23400), StringTable.Lookup(23410), StringTable.Lookup(23420), StringTable.Lookup(23430), StringTable.Lookup(23440), StringTable.Lookup(23450), StringTable.Lookup(23460), StringTable.Lookup(23470), StringTable.Lookup(23002), StringTable.Lookup(23012), StringTable.Lookup(22140), StringTable.Lookup(22150), StringTable.Lookup(22160), StringTable.Lookup(22170), StringTable.Lookup(22180), StringTable.Lookup(22190), StringTable.Lookup(22200), StringTable.Lookup(22210), StringTable.Lookup(23904), StringTable.Lookup(28800), StringTable.Lookup(22220), StringTable.Lookup(22230), StringTable.Lookup(22240), StringTable.Lookup(22250), StringTable.Lookup(22260), StringTable.Lookup(22270), StringTable.Lookup(22280), StringTable.Lookup(22290), StringTable.Lookup(28260), StringTable.Lookup(28810), StringTable.Lookup(22300),
                StringTable.Lookup(22310), StringTable.Lookup(22320), StringTable.Lookup(22330), StringTable.Lookup(22340), StringTable.Lookup(22350), StringTable.Lookup(22360), StringTable.Lookup(21676), StringTable.Lookup(21746), StringTable.Lookup(28820), StringTable.Lookup(28830), StringTable.Lookup(28840), StringTable.Lookup(28850), StringTable.Lookup(28860), StringTable.Lookup(28870), StringTable.Lookup(21666), StringTable.Lookup(21736), StringTable.Lookup(28880), StringTable.Lookup(28890), StringTable.Lookup(28900), StringTable.Lookup(28910), StringTable.Lookup(28920), StringTable.Lookup(21656), StringTable.Lookup(21726), StringTable.Lookup(28930), StringTable.Lookup(28940), StringTable.Lookup(28950), StringTable.Lookup(28960), StringTable.Lookup(21646), StringTable.Lookup(21716), StringTable.Lookup(28970), StringTable.Lookup(28980), StringTable.Lookup(28990), StringTable.Lookup(21636), StringTable.Lookup(21706), StringTable.Lookup(29000), StringTable.Lookup(29010), StringTable.Lookup(21626), StringTable.Lookup(21696), StringTable.Lookup(29020), StringTable.Lookup(21616), StringTable.Lookup(21686), StringTable.Lookup(21606)
            };
            // Short-circuit order matters for cost: when the hole cards miss, the made-hand value
            // and DidVPIP are never read. The integers are boxed into an object[] so they fit the
            // same helper.
            if (CardTextMatcher.IsOneOf(holeCards, weakHands) && CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && hand.DidVPIP)
            {
                // GetPositionGroup may run twice. A group of 3 passes on the first call, while a
                // group of 4 needs the second call.
                if (CardTextMatcher.GetPositionGroup(hand) == 3 || CardTextMatcher.GetPositionGroup(hand) == 4)
                {
                    // This is a prefix test, so any longer preflop action string that begins with
                    // the looked-up text also passes. StartsWith(string) here uses the current
                    // culture's comparison rules.
                    if (hand.PreflopActionsString.StartsWith(StringTable.Lookup(18704)))
                    {
                        // The final comparison is the whole answer at this depth, so any action
                        // code other than 11 returns false.
                        return CardTextMatcher.GetStreetAction(hand, 1) == 11;
                    }
                }
            }
            // Reached when the card, made-hand, VPIP, position or prefix check fails.
            return false;
        }

        /// <summary>
        /// Keeps the made-hand set, VPIP and street-1 action code 11 from the method above, but
        /// ignores hole cards and position. CalledPreflopThreeBet replaces the action-prefix test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCalledThreeBetLeak(ILeakBusterHand hand)
        {
            // The conditions are evaluated left to right and stop at the first false, so
            // GetStreetAction runs only for hands that pass all three earlier checks.
            return CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && hand.DidVPIP && hand.CalledPreflopThreeBet && CardTextMatcher.GetStreetAction(hand, 1) == 11;
        }
    }
}
