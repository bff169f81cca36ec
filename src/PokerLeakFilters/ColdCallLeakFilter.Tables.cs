/*
 * Builds the static lookup tables of the cold-call leak filter once, the first time the type is
 * used. These are 52 display strings, 52 string groups, a map from integer codes 1 to 52 to hand
 * predicates, and a fallback predicate that matches nothing. Every string is fetched from
 * StringTable.Lookup by numeric key, so the text itself lives in that table and not in this file.
 * The codes in the map start at 1, while the array and the list of groups are indexed from 0 to
 * 51.
 */
using System.Windows;
using HandFiltering;

namespace PokerLeakFilters
{
    using SelvoLio;
    using static StringLookup.StringTable;

    internal partial class ColdCallLeakFilter
    {
        /// <summary>
        /// The runtime runs this static constructor exactly once, before the first access to a
        /// static member or the first instance, so the four fields are set before any filter code
        /// can read them. Every predicate below is bound from a method group in a static context,
        /// so each named method has to be static. If any Lookup call throws here, the type fails to
        /// initialise, and every later use of ColdCallLeakFilter throws
        /// TypeInitializationException.
        /// </summary>
        static ColdCallLeakFilter()
        {
            // The array size is written as 52 and must equal the number of initializer entries, or
            // the code does not compile, so adding a string means raising both. The keys rise from
            // 29046 at index 0 to 32052 at index 51 with uneven gaps between them. They therefore
            // cannot be computed from the index, and each one has to be listed.
            LookupStrings = new string[52]
                {
                    Lookup(29046),
                    Lookup(29076),
                    Lookup(29106),
                    Lookup(29194),
                    Lookup(29244),
                    Lookup(29290),
                    Lookup(29350),
                    Lookup(29406),
                    Lookup(29442),
                    Lookup(29516),
                    Lookup(29552),
                    Lookup(29630),
                    Lookup(29676),
                    Lookup(29722),
                    Lookup(29768),
                    Lookup(29854),
                    Lookup(29932),
                    Lookup(29992),
                    Lookup(30050),
                    Lookup(30072),
                    Lookup(30138),
                    Lookup(30162),
                    Lookup(30200),
                    Lookup(30248),
                    Lookup(30318),
                    Lookup(30360),
                    Lookup(30410),
                    Lookup(30462),
                    Lookup(30522),
                    Lookup(30606),
                    Lookup(30698),
                    Lookup(30770),
                    Lookup(30842),
                    Lookup(30910),
                    Lookup(30934),
                    Lookup(30994),
                    Lookup(31028),
                    Lookup(31076),
                    Lookup(31128),
                    Lookup(31186),
                    Lookup(31262),
                    Lookup(31286),
                    Lookup(31338),
                    Lookup(31402),
                    Lookup(31496),
                    Lookup(31618),
                    Lookup(31658),
                    Lookup(31754),
                    Lookup(31840),
                    Lookup(31932),
                    Lookup(32000),
                    Lookup(32052)
                };

            // Each inner list is one group of strings. Fifty-one of the 52 groups hold a single
            // string, and the fourth group (index 3) holds two, Lookup(32150) and Lookup(32160).
            // Unlike the display strings, these keys step evenly by 10 from 32120 to 32640, which
            // gives 53 keys spread over 52 groups. Code that reads a group should iterate over it
            // and not assume it holds exactly one element.
            StringGroups = new System.Collections.Generic.List<System.Collections.Generic.List<string>>
                {
                    new System.Collections.Generic.List<string> { Lookup(32120) },
                    new System.Collections.Generic.List<string> { Lookup(32130) },
                    new System.Collections.Generic.List<string> { Lookup(32140) },
                    new System.Collections.Generic.List<string> {Lookup(32150), Lookup(32160) },
                    new System.Collections.Generic.List<string> { Lookup(32170) },
                    new System.Collections.Generic.List<string> { Lookup(32180) },
                    new System.Collections.Generic.List<string> { Lookup(32190) },
                    new System.Collections.Generic.List<string> { Lookup(32200) },
                    new System.Collections.Generic.List<string> { Lookup(32210) },
                    new System.Collections.Generic.List<string> { Lookup(32220) },
                    new System.Collections.Generic.List<string> { Lookup(32230) },
                    new System.Collections.Generic.List<string> { Lookup(32240) },
                    new System.Collections.Generic.List<string> { Lookup(32250) },
                    new System.Collections.Generic.List<string> { Lookup(32260) },
                    new System.Collections.Generic.List<string> { Lookup(32270) },
                    new System.Collections.Generic.List<string> { Lookup(32280) },
                    new System.Collections.Generic.List<string> { Lookup(32290) },
                    new System.Collections.Generic.List<string> { Lookup(32300) },
                    new System.Collections.Generic.List<string> { Lookup(32310) },
                    new System.Collections.Generic.List<string> { Lookup(32320) },
                    new System.Collections.Generic.List<string> { Lookup(32330) },
                    new System.Collections.Generic.List<string> { Lookup(32340) },
                    new System.Collections.Generic.List<string> { Lookup(32350) },
                    new System.Collections.Generic.List<string> { Lookup(32360) },
                    new System.Collections.Generic.List<string> { Lookup(32370) },
                    new System.Collections.Generic.List<string> { Lookup(32380) },
                    new System.Collections.Generic.List<string> { Lookup(32390) },
                    new System.Collections.Generic.List<string> { Lookup(32400) },
                    new System.Collections.Generic.List<string> { Lookup(32410) },
                    new System.Collections.Generic.List<string> { Lookup(32420) },
                    new System.Collections.Generic.List<string> { Lookup(32430) },
                    new System.Collections.Generic.List<string> { Lookup(32440) },
                    new System.Collections.Generic.List<string> { Lookup(32450) },
                    new System.Collections.Generic.List<string> { Lookup(32460) },
                    new System.Collections.Generic.List<string> { Lookup(32470) },
                    new System.Collections.Generic.List<string> { Lookup(32480) },
                    new System.Collections.Generic.List<string> { Lookup(32490) },
                    new System.Collections.Generic.List<string> { Lookup(32500) },
                    new System.Collections.Generic.List<string> { Lookup(32510) },
                    new System.Collections.Generic.List<string> { Lookup(32520) },
                    new System.Collections.Generic.List<string> { Lookup(32530) },
                    new System.Collections.Generic.List<string> { Lookup(32540) },
                    new System.Collections.Generic.List<string> { Lookup(32550) },
                    new System.Collections.Generic.List<string> { Lookup(32560) },
                    new System.Collections.Generic.List<string> { Lookup(32570) },
                    new System.Collections.Generic.List<string> { Lookup(32580) },
                    new System.Collections.Generic.List<string> { Lookup(32590) },
                    new System.Collections.Generic.List<string> { Lookup(32600) },
                    new System.Collections.Generic.List<string> { Lookup(32610) },
                    new System.Collections.Generic.List<string> { Lookup(32620) },
                    new System.Collections.Generic.List<string> { Lookup(32630) },
                    new System.Collections.Generic.List<string> { Lookup(32640) }
                };

            // Fallback predicate whose lambda ignores its argument and returns false, so any hand
            // tested with it is rejected. It is a separate field and not an entry of FilterByCode,
            // which has no key 0 and no key above 52. A caller that uses the dictionary indexer
            // with such a code gets KeyNotFoundException, not this fallback, unless it substitutes
            // DefaultHandFilter on its own.
            DefaultHandFilter = new HandPredicate(x => false);
            // Maps the contiguous codes 1 to 52 to predicates, and each HandPredicate delegate is
            // created once here, not on every lookup. The [key] = value index-initializer syntax
            // assigns through the indexer, so a repeated key would quietly overwrite the earlier
            // entry instead of throwing as a collection-initializer Add would. Each key here
            // appears exactly once, so a new entry needs a fresh number to avoid replacing an
            // existing predicate.
            FilterByCode = new System.Collections.Generic.Dictionary<int, HandPredicate>
                {
                    [1] = new HandPredicate(IsMadeHandHeldToShowdown),
                    [2] = new HandPredicate(IsFlopMadeHandUnraisedSpot),
                    [3] = new HandPredicate(IsTurnMadeHandShowdownSpot),
                    [4] = new HandPredicate(IsTurnMadeHandCheckedSpot),
                    [5] = new HandPredicate(IsHeadsUpFlopNotAllIn),
                    [6] = new HandPredicate(IsEarlyPositionHeadsUpCallerSpot),
                    [7] = new HandPredicate(IsEarlyPositionMultiwayCallerSpot),
                    [8] = new HandPredicate(IsSelectHoleCardsFlopSpot),
                    [9] = new HandPredicate(IsSelectHoleCardsPositionThree),
                    [10] = new HandPredicate(IsAltHoleCardsFlopSpot),
                    [11] = new HandPredicate(IsExtendedHoleCardsPositionThree),
                    [12] = new HandPredicate(IsFlushDrawFirstRaiserSpot),
                    [13] = new HandPredicate(IsFlushDrawMidPositionSpot),
                    [14] = new HandPredicate(IsStraightDrawFirstRaiserSpot),
                    [15] = new HandPredicate(IsFlopContinuationBetSpot),
                    [16] = new HandPredicate(IsFlopMadeHandCbetVsRaise),
                    [17] = new HandPredicate(IsPfrFlopCbetRangeSpot),
                    [18] = new HandPredicate(IsFlopMissedCbetSpot),
                    [19] = new HandPredicate(IsTurnCardRangeSpot),
                    [20] = new HandPredicate(IsTurnCbetSpot),
                    [21] = new HandPredicate(IsThreeBetHand),
                    [22] = new HandPredicate(IsCalledThreeBetHand),
                    [23] = new HandPredicate(IsThreeBetLeak),
                    [24] = new HandPredicate(IsFourHandedCallHand),
                    [25] = new HandPredicate(IsThreeHandedRaiserHand),
                    [26] = new HandPredicate(IsLatePositionThreeBetHand),
                    [27] = new HandPredicate(IsLatePositionThreeBetPremium),
                    [28] = new HandPredicate(IsLatePositionThreeBetSuited),
                    [29] = new HandPredicate(IsThreeBetHoleCards),
                    [30] = new HandPredicate(IsPremiumThreeBetHand),
                    [31] = new HandPredicate(MatchesColdCallHand),
                    [32] = new HandPredicate(IsColdCallAgainstEarlyRaise),
                    [33] = new HandPredicate(IsLateColdCallSpot),
                    [34] = new HandPredicate(IsFourBetHand),
                    [35] = new HandPredicate(IsThreeBetWithListedHoleCards),
                    [36] = new HandPredicate(IsFacingFlopBetWithStrongMadeHand),
                    [37] = new HandPredicate(IsFlopMadeHandWithDraws),
                    [38] = new HandPredicate(IsRiverMadeHandInLowRange),
                    [39] = new HandPredicate(IsRiverMadeHandInHighRange),
                    [40] = new HandPredicate(IsFlopCalledContinuationBet),
                    [41] = new HandPredicate(IsSelectedHoleCards),
                    [42] = new HandPredicate(IsShortStackPushSpot),
                    [43] = new HandPredicate(IsRiverMadeHandSpecificValue),
                    [44] = new HandPredicate(IsBlindColdCallVsEarlyRaise),
                    [45] = new HandPredicate(IsBlindColdCallVsLateRaise),
                    [46] = new HandPredicate(IsFullBarrelPfrRiverMade),
                    [47] = new HandPredicate(IsRiverMadeWithBoardPatternA),
                    [48] = new HandPredicate(MatchesBoardPatternC),
                    [49] = new HandPredicate(MatchesBoardPatternD),
                    [50] = new HandPredicate(MatchesBoardPatternE),
                    [51] = new HandPredicate(MatchesBoardPatternF),
                    [52] = new HandPredicate(MatchesBoardPatternG)
                };
        }
    }
}
