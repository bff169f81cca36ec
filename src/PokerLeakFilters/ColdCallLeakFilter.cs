/*
 * Classifies poker hands for cold-call leak analysis through static predicates over
 * ILeakBusterHand, each combining position indexes, preflop action flags, made-hand and draw
 * values, board values and street reached. Callers choose a predicate by integer code through
 * GetSpot, which reads the FilterByCode dictionary and falls back to DefaultHandFilter, while
 * GetSpotDescription and GetSpotActions read LookupStrings and StringGroups by 1-based spot
 * number. All shared state is static and read-only, so every call reads the same tables. Many
 * predicates share a check that rejects positions 3 and 4 when the preflop action string starts
 * with a fixed string table entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SelvoLio;
using HandFiltering;

namespace PokerLeakFilters
{
    internal partial class ColdCallLeakFilter
    {
        /// <summary>
        /// Spot descriptions indexed from zero, so spot number n is read at n - 1; its length also
        /// bounds the lookups in GetSpotActions.
        /// </summary>
        public static readonly string[] LookupStrings;

        /// <summary>
        /// Action lists for each spot, read in step with LookupStrings by the same zero-based
        /// index.
        /// </summary>
        private static readonly List<List<string>> StringGroups;

        /// <summary>
        /// Predicate handed out by GetSpot for any code that has no entry in FilterByCode.
        /// </summary>
        private static readonly HandPredicate DefaultHandFilter;

        /// <summary>
        /// Maps an integer code to its hand predicate; its entry count is what SpotCount reports.
        /// </summary>
        private static readonly Dictionary<int, HandPredicate> FilterByCode;

        /// <summary>
        /// NoInlining keeps this and every method below as a separate call rather than being merged
        /// into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SpotCount()
        {
            // Counts dictionary entries, not LookupStrings, so the two totals can differ.
            return FilterByCode.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HandPredicate GetSpot(int code)
        {
            // A code with no entry falls through to the default predicate instead of throwing, so
            // callers never get null from a failed lookup.
            if (FilterByCode.TryGetValue(code, out var predicate))
            {
                return predicate;
            }
            return DefaultHandFilter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSpotDescription(int spotNumber)
        {
            // Spot numbers are 1-based: spot 1 reads index 0, and spot 0 gives index -1, which
            // fails the range test below.
            int index = spotNumber - 1;
            // Any number outside 1 to LookupStrings.Length, for example 0 or Length + 1, yields an
            // empty string.
            if (0 <= index && index < LookupStrings.Length)
            {
                return LookupStrings[index];
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetSpotActions(int spotNumber)
        {
            // The bounds come from LookupStrings rather than StringGroups, so StringGroups needs
            // at least as many entries as LookupStrings for this index to be valid.
            int index = spotNumber - 1;
            if (0 <= index && index < LookupStrings.Length)
            {
                // Returns the stored list instance itself, so a caller that changes it changes
                // what later calls see.
                return StringGroups[index];
            }
            // An out-of-range spot number gets a new empty list each time rather than a shared
            // one.
            return new List<string>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatSpotLabel(int spotNumber)
        {
            // The string table entry serves as the format string and spotNumber fills its {0}
            // placeholder.
            return string.Format(StringLookup.StringTable.Lookup(28116), spotNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMadeHandHeldToShowdown(ILeakBusterHand hand)
        {
            // Each street is tested on its own against 23, 24 or 25, so the flop, turn and river
            // values may differ, for example 23, 25, 24, and still pass.
            if (hand.FlopMadeHandValueInt == 23 || hand.FlopMadeHandValueInt == 24 || hand.FlopMadeHandValueInt == 25)
            {
                if (hand.TurnMadeHandValueInt == 23 || hand.TurnMadeHandValueInt == 24 || hand.TurnMadeHandValueInt == 25)
                {
                    if (hand.RiverMadeHandValueInt == 23 || hand.RiverMadeHandValueInt == 24 || hand.RiverMadeHandValueInt == 25)
                    {
                        // All three streets qualifying is not enough; the hand must also have
                        // reached showdown.
                        return hand.MaxStreetSeen == StreetType.Showdown;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFlopMadeHandUnraisedSpot(ILeakBusterHand hand)
        {
            // Needs hero position index 0 to 4, first raiser position 0 to 5, and a flop made-hand
            // value of exactly 20.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2, 3, 4) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, 0, 1, 2, 3, 4, 5) && hand.FlopMadeHandValueInt == 20)
            {
                // Shared exclusion: with position index 3 or 4, a preflop action string beginning
                // with table entry 18704 rejects the hand before the three-bet checks.
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                if (!hand.FacingPreflopThreeBet)
                {
                    // Passes only when the hand faced neither a preflop three-bet nor a four-bet.
                    return !hand.FacingPreflopFourBet;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTurnMadeHandShowdownSpot(ILeakBusterHand hand)
        {
            // Same position and first-raiser gates as the flop variant, but the turn made-hand
            // value must be one of the listed codes, 0 included.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2, 3, 4) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, 0, 1, 2, 3, 4, 5) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.TurnMadeHandValueInt, 10, 11, 0, 21, 22, 24, 25, 26, 27, 28, 29, 30, 31, 32))
            {
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                if (!hand.FacingPreflopThreeBet && !hand.FacingPreflopFourBet)
                {
                    // Once the shared exclusion and the three-bet and four-bet checks pass, the
                    // result depends only on whether the hand reached showdown.
                    return hand.MaxStreetSeen == StreetType.Showdown;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTurnMadeHandCheckedSpot(ILeakBusterHand hand)
        {
            // Accepts turn made-hand values 20, 23 and 24 under the usual position and
            // first-raiser gates.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2, 3, 4) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, 0, 1, 2, 3, 4, 5) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.TurnMadeHandValueInt, 20, 23, 24))
            {
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                // Besides no preflop three-bet or four-bet, an all-in street code of 1 also
                // rejects the hand.
                if (!hand.FacingPreflopThreeBet && !hand.FacingPreflopFourBet && hand.StreetWentAllInAsInt != 1)
                {
                    // The reverse of the showdown predicate above: only hands that stopped before
                    // showdown pass.
                    return hand.MaxStreetSeen != StreetType.Showdown;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHeadsUpFlopNotAllIn(ILeakBusterHand hand)
        {
            // Needs exactly two players on the flop and a street index of at least 1.
            if (hand.NumberOfPlayersSawFlop == 2 && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 1)
            {
                // An all-in street code of 1 rejects the hand; any other value passes.
                return hand.StreetWentAllInAsInt != 1;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEarlyPositionHeadsUpCallerSpot(ILeakBusterHand hand)
        {
            // Hero in position index 0 to 2, heads-up on the flop, at least street index 1, and
            // not the preflop raiser.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2) && hand.NumberOfPlayersSawFlop == 2 && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 1 && !hand.DidPFR)
            {
                // Passes only when board value 0 is 22 or 66.
                return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 0), 22, 66);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsEarlyPositionMultiwayCallerSpot(ILeakBusterHand hand)
        {
            // Matches the heads-up predicate above except that more than two players saw the flop,
            // so between them the two split these hands by player count.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2) && hand.NumberOfPlayersSawFlop > 2 && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 1 && !hand.DidPFR)
            {
                return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 0), 22, 66);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSelectHoleCardsFlopSpot(ILeakBusterHand hand)
        {
            // The hole card string has to equal one of ten string table entries exactly; there is
            // no partial matching.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, StringLookup.StringTable.Lookup(23894), StringLookup.StringTable.Lookup(28250), StringLookup.StringTable.Lookup(22582), StringLookup.StringTable.Lookup(22572), StringLookup.StringTable.Lookup(22562), StringLookup.StringTable.Lookup(22552), StringLookup.StringTable.Lookup(22542), StringLookup.StringTable.Lookup(22532), StringLookup.StringTable.Lookup(22522), StringLookup.StringTable.Lookup(22512)))
            {
                // Board value 0 must be one of six codes; the Alt variant below accepts the same
                // set minus 56.
                return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 0), 22, 56, 60, 65, 66, 88);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsSelectHoleCardsPositionThree(ILeakBusterHand hand)
        {
            // Uses the same ten hole-card entries as IsSelectHoleCardsFlopSpot, plus position
            // index exactly 3.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, StringLookup.StringTable.Lookup(23894), StringLookup.StringTable.Lookup(28250), StringLookup.StringTable.Lookup(22582), StringLookup.StringTable.Lookup(22572), StringLookup.StringTable.Lookup(22562), StringLookup.StringTable.Lookup(22552), StringLookup.StringTable.Lookup(22542), StringLookup.StringTable.Lookup(22532), StringLookup.StringTable.Lookup(22522), StringLookup.StringTable.Lookup(22512)) && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) == 3)
            {
                // The preflop action prefix tested here is table entry 7300, not the 18704 used by
                // the shared exclusion.
                return hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(7300));
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAltHoleCardsFlopSpot(ILeakBusterHand hand)
        {
            // A second set of ten hole-card entries, separate from the set used by the Select
            // predicates.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, StringLookup.StringTable.Lookup(23904), StringLookup.StringTable.Lookup(28260), StringLookup.StringTable.Lookup(21676), StringLookup.StringTable.Lookup(21666), StringLookup.StringTable.Lookup(21656), StringLookup.StringTable.Lookup(21646), StringLookup.StringTable.Lookup(21636), StringLookup.StringTable.Lookup(21626), StringLookup.StringTable.Lookup(21616), StringLookup.StringTable.Lookup(21606)))
            {
                return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 0), 22, 60, 65, 66, 88);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsExtendedHoleCardsPositionThree(ILeakBusterHand hand)
        {
            // Twelve hole-card entries: the ten from IsAltHoleCardsFlopSpot plus two more, so it
            // accepts more holdings than that set.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, StringLookup.StringTable.Lookup(22622), StringLookup.StringTable.Lookup(22992), StringLookup.StringTable.Lookup(23904), StringLookup.StringTable.Lookup(28260), StringLookup.StringTable.Lookup(21676), StringLookup.StringTable.Lookup(21666), StringLookup.StringTable.Lookup(21656), StringLookup.StringTable.Lookup(21646), StringLookup.StringTable.Lookup(21636), StringLookup.StringTable.Lookup(21626), StringLookup.StringTable.Lookup(21616), StringLookup.StringTable.Lookup(21606)) && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) == 3)
            {
                return hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(7300));
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFlushDrawFirstRaiserSpot(ILeakBusterHand hand)
        {
            // There is no hero position gate here, only first raiser position 0 to 5 and a flop
            // flush draw.
            if (CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, 0, 1, 2, 3, 4, 5) && hand.FlopFlushDrawValue == FlushDrawType.FlushDraw)
            {
                // This exclusion can still reject the hand because hero position is not limited
                // above; positions 3 and 4 with the 18704 prefix fail.
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                if (!hand.FacingPreflopThreeBet)
                {
                    return !hand.FacingPreflopFourBet;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFlushDrawMidPositionSpot(ILeakBusterHand hand)
        {
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 3, 4) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, 0, 1, 2, 3, 4, 5) && hand.FlopFlushDrawValue == FlushDrawType.FlushDraw)
            {
                // Since position is already 3 or 4, this check comes down to the preflop prefix
                // test alone.
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                // Unlike the first-raiser flush-draw predicate, only a preflop three-bet is
                // checked here; a four-bet alone does not reject the hand.
                return !hand.FacingPreflopThreeBet;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsStraightDrawFirstRaiserSpot(ILeakBusterHand hand)
        {
            // Needs a two-card open-ended straight draw on the flop under the usual position and
            // first-raiser gates.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2, 3, 4) && CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FirstRaiserPositionType, 0, 1, 2, 3, 4, 5) && hand.FlopStraightDrawValue == StraightDrawType.TwoCardOpenEndedStraightDraw)
            {
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                if (!hand.FacingPreflopThreeBet)
                {
                    return !hand.FacingPreflopFourBet;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFlopContinuationBetSpot(ILeakBusterHand hand)
        {
            // Needs flop made-hand value 20, hero as preflop raiser in position 0 to 2 with no
            // three-bet faced, a flop continuation bet, and board value 1 of at least 24.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2) && hand.FlopMadeHandValueInt == 20 && hand.DidPFR && !hand.FacingPreflopThreeBet && hand.FlopContinuationBetMade && CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 1) >= 24)
            {
                // Together with the check above this keeps board value 1 within 24 to 33
                // inclusive: 24 and 33 pass, 34 fails.
                return !(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 1) > 33);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFlopMadeHandCbetVsRaise(ILeakBusterHand hand)
        {
            // A one-element IsOneOf, so this is an equality test on TopPairWeakKicker together
            // with a made flop continuation bet.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValue, MadeHandType.TopPairWeakKicker) && hand.FlopContinuationBetMade)
            {
                // Passes only when the continuation bet was then raised.
                return hand.FlopFacingRaise;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPfrFlopCbetRangeSpot(ILeakBusterHand hand)
        {
            // Same as IsFlopContinuationBetSpot without the flop made-hand value test, so every
            // hand that matches that predicate also matches this one.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2) && hand.DidPFR && !hand.FacingPreflopThreeBet && hand.FlopContinuationBetMade && CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 1) >= 24)
            {
                return !(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 1) > 33);
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFlopMissedCbetSpot(ILeakBusterHand hand)
        {
            // Needs flop made-hand value 10, 11 or 0 with no flush or straight draw, a possible
            // and made flop continuation bet, and board value 0 equal to 88.
            if (CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.FlopMadeHandValue, 10, 11, 0) && hand.FlopFlushDrawValue == FlushDrawType.NoFlushDraw && hand.FlopStraightDrawValue == StraightDrawType.NoStraightDraw && hand.FlopContinuationBetPossible && hand.FlopContinuationBetMade && CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 0) == 88)
            {
                // Both board values must match together: 88 at index 0 and 44 at index 1.
                return CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 1) == 44;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTurnCardRangeSpot(ILeakBusterHand hand)
        {
            // There is no first-raiser gate here, only hero position 0 to 4.
            if (CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetPositionIndex(hand), 0, 1, 2, 3, 4))
            {
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                // Street index 2 or more means the hand reached at least the street whose board
                // value is read next.
                if (!hand.FacingPreflopThreeBet && !hand.FacingPreflopFourBet && CollectionHelpers.CardTextMatcher.GetStreetIndex(hand.MaxStreetSeen) >= 2)
                {
                    // Board value 2 must be 11 or any value from 23 to 43 inclusive; for example
                    // 22 and 44 fail.
                    return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetBoardValue(hand, 2), 11, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43);
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTurnCbetSpot(ILeakBusterHand hand)
        {
            // Needs turn made-hand value 10, 11 or 0, no flush or straight draw on either flop or
            // turn, hero as preflop raiser, and no three-bet faced.
            if (CollectionHelpers.CardTextMatcher.IsOneOf((int)hand.TurnMadeHandValue, 10, 11, 0) && hand.FlopFlushDrawValue == FlushDrawType.NoFlushDraw && hand.FlopStraightDrawValue == StraightDrawType.NoStraightDraw && hand.TurnFlushDrawValue == FlushDrawType.NoFlushDraw && hand.TurnStraightDrawValue == StraightDrawType.NoStraightDraw && hand.DidPFR && !hand.FacingPreflopThreeBet)
            {
                if (CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) >= 3 && CollectionHelpers.CardTextMatcher.GetPositionIndex(hand) <= 4 && hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(18704)))
                {
                    return false;
                }
                // Each continuation bet must be both possible and made on the flop, and on the
                // turn too, before the turn bet decides the result.
                if (hand.FlopContinuationBetPossible && hand.FlopContinuationBetMade && hand.TurnContinuationBetPossible)
                {
                    return hand.TurnContinuationBetMade;
                }
                return false;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsThreeBetHand(ILeakBusterHand hand)
        {
            // Returns the hand's three-bet flag unchanged, so it can sit in the code table next to
            // the other predicates.
            return hand.DidThreeBet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCalledThreeBetHand(ILeakBusterHand hand)
        {
            // Likewise returns whether hero called a preflop three-bet, with no further
            // conditions.
            return hand.CalledPreflopThreeBet;
        }

    }
}
