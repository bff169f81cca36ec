/*
 * Classifies one ILeakBusterHand against fixed preflop and flop conditions through independent
 * static predicates, each returning true only when all of its conditions hold.
 * VpipWithMadeFlopHand is a base gate: FlopMadeHandValueInt in the set 26, 27, 28, 29, 44, 45,
 * plus DidVPIP, plus GetStreetAction(hand, 1) equal to 11. The next four rules add their own
 * conditions to that gate. The last five instead require a flop value of 20, or 21 or 22, together
 * with DidVPIP and a GetStreetAction(hand, 1) result of 28 or 33, and finish on
 * GetHighHoleCardRank being 11, 10, 9 or 8. Every method reads only the hand passed in and assigns
 * no field, so they can be called in any order.
 */
using SelvoLio;
using System;



using System.Linq;


using System.Runtime.CompilerServices;




namespace PokerLeakRules

{
    internal partial class PreflopLeakChecks

    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this rule into its caller, so it remains a
        /// separate call frame; every rule here carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CalledThreeBetWithListedHoleCards(ILeakBusterHand hand)
        {
            // HoleCardString is read before any other condition, so it is fetched even for hands
            // that later fail the flop, DidVPIP or action checks.
            string holeCards = hand.HoleCardString;
            // The variable is typed object[] but holds a string[], so by array covariance storing
            // a non-string element into it would throw ArrayTypeMismatchException. The array and
            // every Lookup call in it are rebuilt on each call, before any condition is tested.
            object[] holeCardRanges = new string[]
    {

StringLookup.StringTable.Lookup(29038),

StringLookup.StringTable.Lookup(22922),

StringLookup.StringTable.Lookup(22914),

StringLookup.StringTable.Lookup(22906),

StringLookup.StringTable.Lookup(22898),

StringLookup.StringTable.Lookup(22890),

StringLookup.StringTable.Lookup(22882),

StringLookup.StringTable.Lookup(22728),

StringLookup.StringTable.Lookup(22738),

StringLookup.StringTable.Lookup(22748),

StringLookup.StringTable.Lookup(22758),

StringLookup.StringTable.Lookup(22768),

StringLookup.StringTable.Lookup(22778),

StringLookup.StringTable.Lookup(22788),

StringLookup.StringTable.Lookup(22798),

StringLookup.StringTable.Lookup(22808),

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

StringLookup.StringTable.Lookup(23390),

StringLookup.StringTable.Lookup(23400),

StringLookup.StringTable.Lookup(23410),

StringLookup.StringTable.Lookup(23420),

StringLookup.StringTable.Lookup(23430),

StringLookup.StringTable.Lookup(23440),

StringLookup.StringTable.Lookup(23450),

StringLookup.StringTable.Lookup(23460),

StringLookup.StringTable.Lookup(23470),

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

StringLookup.StringTable.Lookup(21606)};

            // The hole-card test comes first, so a hand that fails it returns false without
            // FlopMadeHandValueInt, DidVPIP, CalledPreflopThreeBet or GetStreetAction being read.
            // Apart from the hole-card list, CalledPreflopThreeBet is the only condition added to
            // the base gate.
            return CollectionHelpers.CardTextMatcher.IsOneOf(holeCards, holeCardRanges) &&

            CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && //made hand

            hand.DidVPIP &&

            hand.CalledPreflopThreeBet &&

            CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 11;

        }

        /// <summary>
        /// Every condition here also appears in each of the other four rules that test the 26, 27,
        /// 28, 29, 44, 45 set, so any hand those rules accept is accepted here too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]



public static bool VpipWithMadeFlopHand(ILeakBusterHand hand)

        {

            // This is the base made-hand rule. It accepts a flop value in the listed set, together
            // with VPIP and a GetStreetAction result of 11.
            return

            CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && //made hand

            hand.DidVPIP &&

            CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 11;
        }

        /// <summary>
        /// Adds DidPFR to the base made-hand gate, so the hands it accepts are a subset of those
        /// VpipWithMadeFlopHand accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool PfrWithMadeFlopHand(ILeakBusterHand hand)

        {

            // DidVPIP is still tested before DidPFR, so a hand reporting DidPFR true with DidVPIP
            // false returns false here.
            return

            CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && //made hand

            hand.DidVPIP &&

            hand.DidPFR &&

            CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 11;
        }

        /// <summary>
        /// Extends the base gate with a flop player count and a preflop action prefix, and the
        /// prefix is looked up on every call that reaches it. String.StartsWith(string) compares
        /// using the current culture, so its result can depend on the thread's culture settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool VpipWithPreflopActionPrefix(ILeakBusterHand hand)

        {

            // A NumberOfPlayersSawFlop of 3 is required before the prefix check. StartsWith reads
            // PreflopActionsString, so that property must not be null once the earlier conditions
            // hold.
            return

            CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && //made hand

            hand.DidVPIP &&

            hand.NumberOfPlayersSawFlop == 3 &&

            hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(7300)) &&

            CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 11;
        }

        /// <summary>
        /// Repeats every condition of VpipWithPreflopActionPrefix and appends one more, so any hand
        /// accepted here is also accepted there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool VpipStraightDrawsAgainstNuts(ILeakBusterHand hand)

        {

            // Both constants are fixed at compile time and serve only as arguments to
            // GetNumberOfStraightDrawsToBeatNuts, so changing either one changes what that helper
            // is asked to count.
            const StraightType straightType = StraightType.OpenEnded;

            const StreetType street = StreetType.Turn;
                

            // GetNumberOfStraightDrawsToBeatNuts runs last, only after the player count, prefix
            // and action checks pass. Its result must be one of 0 through 9; a result of 10, or
            // any negative value, makes the rule return false.
            return

            CollectionHelpers.CardTextMatcher.IsOneOf(hand.FlopMadeHandValueInt, new object[] { 26, 27, 28, 29, 44, 45 }) && //made hand

            hand.DidVPIP &&

            hand.NumberOfPlayersSawFlop == 3 &&

            hand.PreflopActionsString.StartsWith(StringLookup.StringTable.Lookup(7300)) &&

            CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1) == 11 &&

            CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetNumberOfStraightDrawsToBeatNuts(hand, straightType, street), new object[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
        }

        /// <summary>
        /// Accepts a hand whose flop value is exactly 20, with DidVPIP true, a
        /// GetStreetAction(hand, 1) result of 28 or 33, and a GetHighHoleCardRank result of 11, 10,
        /// 9 or 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool TwoPairVpipSpot(ILeakBusterHand hand)

        {

            // A single value is tested here, unlike the six-value set used by the earlier rules.
            bool flopTwoPair = hand.FlopMadeHandValueInt == 20;

            if (flopTwoPair && hand.DidVPIP)
            {

                // Two-pair and set rules take the result of GetStreetAction(hand, 1) and check it against
                // 28 and 33. The earlier made-hand rules instead require that same call to equal
                // 11.
                bool flopActionMatches = CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1), new object[] { 28, 33 });

                // The nested ifs give the same evaluation order and short-circuiting as one &&
                // chain.
                if (flopActionMatches)
                {

                    // GetHighHoleCardRank is reached only when the made-hand, VPIP and GetStreetAction
                    // conditions have all passed.
                    return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetHighHoleCardRank(hand), new object[] { 11, 10, 9, 8 });

                }

            }

            // A hand with flop value 20, DidVPIP true and action 28 but a high rank of 12 never
            // reaches this line, because the inner return already yields false. Only failures of
            // the flop value, DidVPIP or action test end here.
            return false;
        }

        /// <summary>
        /// Runs the same tests as TwoPairVpipSpot, with an out-of-position condition added between
        /// DidVPIP and GetStreetAction, so it accepts only hands that TwoPairVpipSpot would also
        /// accept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool TwoPairOutOfPositionVpip(ILeakBusterHand hand)

        {

            bool flopTwoPair = hand.FlopMadeHandValueInt == 20;
            

            if (flopTwoPair && hand.DidVPIP)
            {

                // InPositionOnFlop is read only for hands that already passed the flop value and
                // DidVPIP checks.
                bool outOfPosition = hand.InPositionOnFlop == false;

                // The GetStreetAction call is skipped for in-position hands because && short-circuits.
                bool outOfPositionActionMatches = outOfPosition && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1), new object[] { 28, 33 });

                if (outOfPositionActionMatches)
                {

                    // The accepted ranks are written out separately in each two-pair and set rule,
                    // so changing them here leaves the other rules unchanged.
                    return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetHighHoleCardRank(hand), new object[] { 11, 10, 9, 8 });

                }

            }

            // Reached when the made-hand, VPIP, position or GetStreetAction condition fails.
            return false;
        }


        /// <summary>
        /// Has the same structure as TwoPairVpipSpot, except that the flop value may be 21 or 22
        /// and the flop value and DidVPIP tests sit in separate nested ifs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool VpipSetOrTripsSpot(ILeakBusterHand hand)

        {

            // The || stops after the first read when the value is 21, while any other value reads
            // FlopMadeHandValueInt twice.
            bool flopSetOrTrips = hand.FlopMadeHandValueInt == 21 || hand.FlopMadeHandValueInt == 22;

            if (flopSetOrTrips)
            {

                if (hand.DidVPIP)
                {

                    bool flopActionMatches = CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1), new object[] { 28, 33 });

                    if (flopActionMatches)
                    {

                        // Only a rank of 11, 10, 9 or 8 passes. For example, a hand with flop
                        // value 21, DidVPIP true, action 33 and rank 7 returns false.
                        return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetHighHoleCardRank(hand), new object[] { 11, 10, 9, 8 });

                    }

                }

            }

            // Reached when the flop value, VPIP or GetStreetAction condition fails.
            return false;
        }

        /// <summary>
        /// Adds the out-of-position condition to VpipSetOrTripsSpot, so every hand this rule
        /// accepts also passes that rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool VpipSetOrTripsOutOfPosition(ILeakBusterHand hand)

        {

            bool flopSetOrTrips = hand.FlopMadeHandValueInt == 21 || hand.FlopMadeHandValueInt == 22;

            if (flopSetOrTrips)
            {

                if (hand.DidVPIP)
                {

                    bool outOfPosition = hand.InPositionOnFlop == false;

                    // For in-position hands the && skips GetStreetAction, as it does in
                    // TwoPairOutOfPositionVpip.
                    bool outOfPositionActionMatches = outOfPosition && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1), new object[] { 28, 33 });

                    if (outOfPositionActionMatches)
                    {

                        return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetHighHoleCardRank(hand), new object[] { 11, 10, 9, 8 });

                    }

                }

            }

            // Reached when any gate before the last GetHighHoleCardRank check fails.
            return false;
        }

        /// <summary>
        /// Narrows VpipSetOrTripsOutOfPosition further by requiring StreetWentAllInAsInt to equal
        /// 2, so the hands it accepts are a subset of both earlier set-or-trips rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static bool VpipSetOrTripsAllInOutOfPosition(ILeakBusterHand hand)

        {

            bool flopSetOrTrips = hand.FlopMadeHandValueInt == 21 || hand.FlopMadeHandValueInt == 22;

            if (flopSetOrTrips)
            {

                if (hand.DidVPIP)
                {

                    bool outOfPosition = hand.InPositionOnFlop == false;

                    // Only the exact value 2 passes, and StreetWentAllInAsInt is not read for
                    // in-position hands.
                    bool outOfPositionAllIn = outOfPosition && hand.StreetWentAllInAsInt == 2;

                    // This method runs the same test on GetStreetAction(hand, 1) as the other set-or-trips
                    // rules. Here it also needs both the out-of-position and the all-in conditions
                    // to hold first.
                    bool allInActionMatches = outOfPositionAllIn && CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetStreetAction(hand, 1), new object[] { 28, 33 });

                    if (allInActionMatches)
                    {

                        // As in the other set-or-trips rules, once the earlier gates pass the
                        // final result depends only on the rank test.
                        return CollectionHelpers.CardTextMatcher.IsOneOf(CollectionHelpers.CardTextMatcher.GetHighHoleCardRank(hand), new object[] { 11, 10, 9, 8 });

                    }

                }

            }

            // Reached when any of the made-hand, VPIP, position, all-in or GetStreetAction conditions
            // fails.
            return false;
        }
    }
}
