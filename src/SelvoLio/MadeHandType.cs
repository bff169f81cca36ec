/*
 * Classifies a player's made hand into fine-grained categories, each with a Description whose
 * dash-separated text names the hand class first and the detail after it. Each hand class takes
 * its own numeric band starting at a multiple of 20, from high card at 0 to straight flushes at
 * 160, with unused numbers inside the bands. Integer division by 20 gives the class rank:
 * TopPairTopKicker 23 / 20 = 1 (one pair), and FullHouseOnBoard 126 / 20 = 6.
 */
using System.ComponentModel;

namespace SelvoLio
{
    public enum MadeHandType
    {
        /// <summary>
        /// Unknown, at -1, is the only negative value; C# truncates -1 / 20 to 0, so division alone
        /// would place it with high card.
        /// </summary>
        Unknown = -1,
        [Description("High Card - No Overcards")]
        NoOvercards = 0,
        /// <summary>
        /// High-card values skip 1 to 9 and use 10 and 11, so all three still fall below 20.
        /// </summary>
        [Description("High Card - Two Overcards")]
        TwoOvercards = 10,
        [Description("High Card - One Overcard")]
        OneOvercard = 11,
        /// <summary>
        /// The one-pair band is 20 to 32: pocket pairs at 20 to 22, pairs made with the board at 23
        /// to 29, and a paired board at 30 to 32.
        /// </summary>
        [Description("One Pair - Pocket Pair - Overpair")]
        OverPair = 20,
        [Description("One Pair - Pocket Pair - Second Pair")]
        SecondPocketPair = 21,
        [Description("One Pair - Pocket Pair - Low Pair")]
        LowPocketPair = 22,
        [Description("One Pair - Top Pair - Top Kicker")]
        TopPairTopKicker = 23,
        [Description("One Pair - Top Pair - Good Kicker")]
        TopPairGoodKicker = 24,
        [Description("One Pair - Top Pair - Weak Kicker")]
        TopPairWeakKicker = 25,
        [Description("One Pair - Second Pair - Ace Kicker")]
        SecondPairAceKicker = 26,
        [Description("One Pair - Second Pair - Non Ace Kicker")]
        SecondPairNonAceKicker = 27,
        [Description("One Pair - Bottom Pair - Ace Kicker")]
        BottomPairAceKicker = 28,
        [Description("One Pair - Bottom Pair - Non Ace Kicker")]
        BottomPairNonAceKicker = 29,
        /// <summary>
        /// At 30 to 32 the pair is on the board itself, and the values split by how many hole cards
        /// are overcards.
        /// </summary>
        [Description("One Pair - Paired Board - Two Overcards")]
        PairedBoardTwoOvercards = 30, 
        [Description("One Pair - Paired Board - One Overcard")]
        PairedBoardOneOvercard = 31, 
        [Description("One Pair - Paired Board - No Overcards")]
        PairedBoardNoOvercards = 32, 
        /// <summary>
        /// The two-pair band starts at 40, leaving 33 to 39 unused; it covers pairs using both hole
        /// cards (40 to 42), one pair plus a paired board (43 to 48), and both pairs on the board
        /// (49).
        /// </summary>
        [Description("Two Pair - Both Cards Paired - Top Two Pair")]
        TopTwoPair = 40, 
        [Description("Two Pair - Both Cards Paired - Top Pair + Pair")]
        TopPairPlusPair = 41, 
        [Description("Two Pair - Both Cards Paired - Middle + Bottom")]
        NonTopTwoPair = 42,
        [Description("Two Pair - Pair + Paired Board - Top Pair")]
        TopPairPlusPairedBoard = 43,
        [Description("Two Pair - Pair + Paired Board - Second Pair")]
        SecondPairPlusPairedBoard = 44,
        [Description("Two Pair - Pair + Paired Board - Bottom Pair")]
        LowPairPlusPairedBoard = 45,
        [Description("Two Pair - Pocket Pair + Paired Board - Overpair")]
        PocketPairOverPairPlusLowerPairedBoard = 46,
        [Description("Two Pair - Pocket Pair + Paired Board - < Pair on Board")]
        PocketPairPlusLowerPairedBoard = 47, 
        [Description("Two Pair - Pocket Pair + Paired Board - > Pair on Board")]
        PocketPairPlusHigherPairedBoard = 48,
        /// <summary>
        /// 49 is the last two-pair value; 50 to 59 are unused.
        /// </summary>
        [Description("Two Pair on Board")]
        TwoPairsOnBoard = 49,
        /// <summary>
        /// The three-of-a-kind band is 60 to 69: sets from a pocket pair at 60 to 62, trips using
        /// one hole card at 63 to 68 by height and kicker, and trips on the board at 69.
        /// </summary>
        [Description("Three of a Kind - Set - High Set")]
        HighSet = 60, 
        [Description("Three of a Kind - Set - Second Set")]
        SecondSet = 61, 
        [Description("Three of a Kind - Set - Low Set")]
        LowSet = 62, 
        [Description("Three of a Kind - Trips - High Trips High Kicker")]
        HighTripsHighKicker = 63, 
        [Description("Three of a Kind - Trips - High Trips Low Kicker")]
        HighTripsLowKicker = 64,  
        [Description("Three of a Kind - Trips - Second Trips High Kicker")]
        SecondTripsHighKicker = 65, 
        [Description("Three of a Kind - Trips - Second Trips Low Kicker")]
        SecondTripsLowKicker = 66, 
        [Description("Three of a Kind - Trips - Low Trips High Kicker")]
        LowTripsHighKicker = 67, 
        [Description("Three of a Kind - Trips - Low Trips Low Kicker")]
        LowTripsLowKicker = 68, 
        [Description("Trips on Board")]
        TripsOnBoard = 69,
        /// <summary>
        /// The straight band is 80 to 84; the two-card and one-card prefixes count the hole cards
        /// used, and 84 is a straight entirely on the board.
        /// </summary>
        [Description("Straight - Two Card Nut Straight")]
        TwoCardNutStraight = 80, 
        [Description("Straight - One Card Nut Straight")]
        OneCardNutStraight = 81, 
        [Description("Straight - Two Card Straight")]
        TwoCardStraight = 82, 
        [Description("Straight - One Card Straight")]
        OneCardStraight = 83,
        [Description("Straight - Straight On Board")]
        StraightOnBoard = 84,
        /// <summary>
        /// The flush band is 100 to 108, grouped by the flush cards on the board: three (100 to
        /// 102), four (103 to 105) or five (106 to 108), each split into nut, high and low.
        /// </summary>
        [Description("Flush - 3 Flush Cards - Nut Flush")]
        ThreeFlushBoardNutFlush = 100, 
        [Description("Flush - 3 Flush Cards - High Flush")]
        ThreeFlushBoardHighFlush = 101, 
        [Description("Flush - 3 Flush Cards - Low Flush")]
        ThreeFlushBoardLowFlush = 102, 
        [Description("Flush - 4 Flush Cards - Nut Flush")]
        FourFlushBoardNutFlush = 103,
        [Description("Flush - 4 Flush Cards - High Flush")]
        FourFlushBoardHighFlush = 104,
        [Description("Flush - 4 Flush Cards - Low Flush")]
        FourFlushBoardLowFlush = 105,
        [Description("Flush on Board - Nut Flush")]
        FlushBoardNutFlush = 106, 
        [Description("Flush on Board - High Flush")]
        FlushBoardHighFlush = 107, 
        [Description("Flush on Board - Low Flush")]
        FlushBoardLowFlush = 108,
        /// <summary>
        /// The full-house band is 120 to 126: two hole cards used (120 to 122), fewer than two (123
        /// to 125), and a full house on the board (126).
        /// </summary>
        [Description("Full House - 2 Cards - Pocket Pair no Trips on Board")]
        FullHouseWithPocketPairNoTripsOnBoard = 120, 
        [Description("Full House - 2 Cards - Pocket Pair + Trips on Board")]
        FullHouseWithPocketPairTripsOnBoard = 121, 
        [Description("Full House - 2 Cards - No Pockets no Trips on Board")]
        TwoCardFullHouseWithoutPocketPair = 122, 
        [Description("Full House - < 2 Cards - Trips on Board")]
        OneCardFullHouseTripsOnBoard = 123, 
        [Description("Full House - < 2 Cards - Fill Top Pair no Trips")]
        OneCardFullHouseTopPair = 124, 
        [Description("Full House - < 2 Cards - Fill Bottom Pair no Trips")]
        OneCardFullHouseBottomPair = 125,
        [Description("Full House on Board")]
        FullHouseOnBoard = 126,
        /// <summary>
        /// Four of a kind at 140 to 142 and straight flushes at 160 to 162 close the list; 162 / 20
        /// = 8, the top class rank.
        /// </summary>
        [Description("Four of a Kind - With Pocket Pair")]
        FourOfAKindWithPocketPair = 140, 
        [Description("Four of a Kind - Without Pocket Pair")]
        FourOfAKindWithoutPocketPair = 141, 
        [Description("Four of a Kind on Board")]
        FourOfAKindOnBoard = 142, 
        [Description("Two card straight flush")]
        TwoCardStraightFlush = 160, 
        [Description("One card straight flush")]
        OneCardStraightFlush = 161, 
        [Description("Straight flush on board")]
        StraightFlushOnBoard = 162 
    }
}
