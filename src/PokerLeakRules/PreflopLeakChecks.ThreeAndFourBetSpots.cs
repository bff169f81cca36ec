/*
 * Five independent predicates each read one ILeakBusterHand and report whether it fits a
 * particular three-bet or four-bet situation, sharing no state and needing no call order. Each one
 * tests the hole-card text against a set of looked-up strings and then checks the hand's preflop
 * flags. Four of them use the same six lookups, and the four-bet check uses those six plus a much
 * longer list. Because `&&` short-circuits, a later operand is evaluated only when every operand
 * before it is true.
 */
using System.Runtime.CompilerServices;
using SelvoLio;
using static StringLookup.StringTable;
using CardTextMatcher = CollectionHelpers.CardTextMatcher;

namespace PokerLeakRules
{
    partial class PreflopLeakChecks
    {
        /// <summary>
        /// NoInlining keeps each predicate as its own method frame, so it shows up by name in stack
        /// traces and profiles and is not merged into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFourBetAllInSpot(ILeakBusterHand hand)
        {
            string holeCards = hand.HoleCardString;
            // Cards are matched first, so DidFourBet and StreetWentAllInAsInt are read only for
            // matching hands. The all-in street value must equal exactly 1, and any other value
            // makes the result false.
            return CardTextMatcher.IsOneOf(holeCards, Lookup(29030), Lookup(29038), Lookup(22922), Lookup(22914), Lookup(22906), Lookup(22898), Lookup(22890), Lookup(22882), Lookup(23874), Lookup(22728), Lookup(22738), Lookup(22748), Lookup(22758), Lookup(22768), Lookup(22778), Lookup(22788), Lookup(22798), Lookup(22808), Lookup(23022), Lookup(23032), Lookup(23042), Lookup(28270), Lookup(28280), Lookup(28290), Lookup(28300), Lookup(28310), Lookup(28320), Lookup(28330), Lookup(28340), Lookup(23894), Lookup(28350), Lookup(28360), Lookup(28370), Lookup(28380), Lookup(28390), Lookup(28400), Lookup(28410), Lookup(28420), Lookup(28430), Lookup(28250), Lookup(28440), Lookup(28450), Lookup(28460), Lookup(28470), Lookup(28480), Lookup(28490), Lookup(28500), Lookup(28510), Lookup(22582), Lookup(28520), Lookup(28530), Lookup(28540), Lookup(28550), Lookup(28560), Lookup(28570), Lookup(28580), Lookup(22572), Lookup(28590), Lookup(28600), Lookup(28610), Lookup(28620), Lookup(28630), Lookup(28640), Lookup(22562), Lookup(28650), Lookup(28660), Lookup(28670), Lookup(28680), Lookup(28690), Lookup(22552), Lookup(28700), Lookup(28710), Lookup(28720), Lookup(28730), Lookup(22542), Lookup(28740), Lookup(28750), Lookup(28760), Lookup(22532), Lookup(28770), Lookup(28780), Lookup(22522), Lookup(28790), Lookup(22512), Lookup(23854), Lookup(23390), Lookup(23400), Lookup(23410), Lookup(23420), Lookup(23430), Lookup(23440), Lookup(23450), Lookup(23460), Lookup(23470), Lookup(22992), Lookup(23002), Lookup(23012), Lookup(22140), Lookup(22150), Lookup(22160), Lookup(22170), Lookup(22180), Lookup(22190), Lookup(22200), Lookup(22210), Lookup(23904), Lookup(28800), Lookup(22220), Lookup(22230), Lookup(22240), Lookup(22250), Lookup(22260), Lookup(22270), Lookup(22280), Lookup(22290), Lookup(28260), Lookup(28810), Lookup(22300), Lookup(22310), Lookup(22320), Lookup(22330), Lookup(22340), Lookup(22350), Lookup(22360), Lookup(21676), Lookup(21746), Lookup(28820), Lookup(28830), Lookup(28840), Lookup(28850), Lookup(28860), Lookup(28870), Lookup(21666), Lookup(21736), Lookup(28880), Lookup(28890), Lookup(28900), Lookup(28910), Lookup(28920), Lookup(21656), Lookup(21726), Lookup(28930), Lookup(28940), Lookup(28950), Lookup(28960), Lookup(21646), Lookup(21716), Lookup(28970), Lookup(28980), Lookup(28990), Lookup(21636), Lookup(21706), Lookup(29000), Lookup(29010), Lookup(21626), Lookup(21696), Lookup(29020), Lookup(21616), Lookup(21686), Lookup(21606)) && hand.DidFourBet && hand.StreetWentAllInAsInt == 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsOutOfPositionThreeBetSpot(ILeakBusterHand hand)
        {
            string holeCards = hand.HoleCardString;
            // The hand qualifies only when its cards match one of the six lookups, it called a
            // preflop three-bet and it is not in position on the flop.
            return CardTextMatcher.IsOneOf(holeCards, Lookup(22922), Lookup(22914), Lookup(22906), Lookup(22898), Lookup(22890), Lookup(22882)) && hand.CalledPreflopThreeBet && !hand.InPositionOnFlop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsThreeBetStraightDrawSpot(ILeakBusterHand hand)
        {
            string holeCards = hand.HoleCardString;
            // The first group of conditions repeats the out-of-position three-bet test and adds a
            // requirement that the street action code for street 1 equals 11.
            return (CardTextMatcher.IsOneOf(holeCards, Lookup(22922), Lookup(22914), Lookup(22906), Lookup(22898), Lookup(22890), Lookup(22882)) && hand.CalledPreflopThreeBet && !hand.InPositionOnFlop && CardTextMatcher.GetStreetAction(hand, 1) == 11)
                || (CardTextMatcher.IsOneOf(holeCards, Lookup(22922), Lookup(22914), Lookup(22906), Lookup(22898), Lookup(22890), Lookup(22882)) && hand.CalledPreflopThreeBet && !hand.InPositionOnFlop && CardTextMatcher.GetStreetAction(hand, 1) == 11 && CardTextMatcher.IsOneOf(CardTextMatcher.GetNumberOfStraightDrawsToBeatNuts(hand, StraightType.Any, StreetType.River), 0, 1, 2, 3, 4, 5, 6, 7, 8, 9));
        }

        /// <summary>
        /// The stack-to-blind division is the leftmost operand, so it runs for every hand,
        /// including hands whose cards fail the later match. A zero big blind therefore throws here
        /// before any card test can short-circuit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDeepStackedThreeBetCallSpot(ILeakBusterHand hand)
        {
            // The stack in cents is divided by 100 and by the big blind (kept in currency units)
            // in decimal, so the fraction is kept. For example, 30000 cents at a 2.00 big blind
            // gives 150 big blinds, which passes the 130 threshold. A HandBigBlindSize of zero
            // throws DivideByZeroException, because decimal division does not return infinity.
            return ((decimal)hand.EffectiveStackSizeInCents / 100m / hand.HandBigBlindSize > new decimal(130) && hand.CalledPreflopThreeBet && CardTextMatcher.IsOneOf(hand.HoleCardString, Lookup(22922), Lookup(22914), Lookup(22906), Lookup(22898), Lookup(22890), Lookup(22882))) && !hand.InPositionOnFlop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFoldedToThreeBetSpot(ILeakBusterHand hand)
        {
            // FirstThreebetPositionType must be 2, 3, 4 or 5, so 0, 1 and values above 5 fail at
            // once. After the card match, the hand must have faced a three-bet, made the preflop
            // raise and folded to that three-bet.
            return CardTextMatcher.IsOneOf(hand.FirstThreebetPositionType, 2, 3, 4, 5) && CardTextMatcher.IsOneOf(hand.HoleCardString, Lookup(22922), Lookup(22914), Lookup(22906), Lookup(22898), Lookup(22890), Lookup(22882)) && hand.FacingPreflopThreeBet && hand.DidPFR && hand.FoldedToPreflopThreeBet;
        }
    }
}
