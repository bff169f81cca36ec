// Stand-in for the HoldemHand library's Hand evaluator (not served by NuGet), written from its
// callers in src/HoldemHand (HandSixPlusLite/HandSixPlusStd) and src/Model/HandAnalyzers.
// A real 7-card evaluator: cards are a 52-bit mask, four 13-bit suit fields (bit 0 = deuce ..
// bit 12 = ace); a hand value holds the hand type above HANDTYPE_SHIFT and up to five 4-bit card
// ranks below it, so values compare as plain uints.
using System;

namespace HoldemHand
{
    public class Hand
    {
        public enum HandTypes
        {
            HighCard,
            Pair,
            TwoPair,
            Trips,
            Straight,
            Flush,
            FullHouse,
            FourOfAKind,
            StraightFlush,
        }

        public const int Rank2 = 0;
        public const int Rank5 = 3;
        public const int Rank6 = 4;
        public const int Rank7 = 5;
        public const int Rank8 = 6;
        public const int Rank9 = 7;
        public const int RankAce = 12;

        public const int CLUB_OFFSET = 0;
        public const int DIAMOND_OFFSET = 13;
        public const int HEART_OFFSET = 26;
        public const int SPADE_OFFSET = 39;

        public const int HANDTYPE_SHIFT = 24;
        private const int TOP_CARD_SHIFT = 16;
        private const int CARD_WIDTH = 4;
        private const uint CARD_MASK = 0x00FFFFFF;

        private const string RankChars = "23456789TJQKA";
        private const string SuitChars = "cdhs";

        /// <summary>Number of rank bits set in a 13-bit rank field.</summary>
        public static readonly ushort[] nBitsTable = BuildBitsTable();

        /// <summary>The five highest ranks of a 13-bit rank field, as card fields of a hand value.</summary>
        public static readonly uint[] topFiveCardsTable = BuildTopFiveTable();

        private uint handValue;
        private ulong maskValue;

        public Hand()
        {
            Initialize();
        }

        public Hand(string pocket, string board)
        {
            Initialize();
            int nCards;
            maskValue = ParseMask(pocket + board, out nCards);
            handValue = Evaluate(maskValue, nCards);
        }

        public uint HandValue
        {
            get { return handValue; }
        }

        public ulong MaskValue
        {
            get { return maskValue; }
        }

        public virtual HandTypes HandTypeValue
        {
            get { return (HandTypes)HandType(handValue); }
        }

        /// <summary>Top card of the ace-low straight (A-2-3-4-5 when Rank5).</summary>
        protected virtual int AceLowStraightRank
        {
            get { return Rank5; }
        }

        /// <summary>Place for a subclass to set up its own hand-type mapping; called by every constructor.</summary>
        protected virtual void Initialize()
        {
        }

        public static uint TOP_CARD_VALUE(int rank)
        {
            return (uint)rank << TOP_CARD_SHIFT;
        }

        public static uint HANDVALUE_HANDTYPE(uint handValue)
        {
            return handValue >> HANDTYPE_SHIFT;
        }

        public static uint HandType(uint handValue)
        {
            return handValue >> HANDTYPE_SHIFT;
        }

        public static uint Cards(uint handValue)
        {
            return handValue & CARD_MASK;
        }

        public static uint HANDTYPE_VALUE(HandTypes ht)
        {
            return (uint)ht << HANDTYPE_SHIFT;
        }

        /// <summary>Value of the best five-card hand among the cards of the mask.</summary>
        public virtual uint Evaluate(ulong cards, int nCards)
        {
            uint[] suits = Suits(cards);
            uint ranks = suits[0] | suits[1] | suits[2] | suits[3];

            foreach (uint suit in suits)
            {
                if (nBitsTable[suit] >= 5)
                {
                    int top = StraightTop(suit);
                    if (top >= 0)
                        return HANDTYPE_VALUE(HandTypes.StraightFlush) + TOP_CARD_VALUE(top);
                }
            }

            int quads = -1, trips = -1, secondTrips = -1, pair = -1, secondPair = -1;
            for (int rank = RankAce; rank >= Rank2; rank--)
            {
                int count = 0;
                foreach (uint suit in suits)
                    count += (int)((suit >> rank) & 1);
                if (count == 4)
                    quads = rank;
                else if (count == 3)
                {
                    if (trips < 0) trips = rank; else if (secondTrips < 0) secondTrips = rank;
                }
                else if (count == 2)
                {
                    if (pair < 0) pair = rank; else if (secondPair < 0) secondPair = rank;
                }
            }

            if (quads >= 0)
                return HANDTYPE_VALUE(HandTypes.FourOfAKind) + TOP_CARD_VALUE(quads) + Kickers(ranks & ~(1u << quads), 1, 1);

            if (trips >= 0 && (secondTrips >= 0 || pair >= 0))
                return HANDTYPE_VALUE(HandTypes.FullHouse) + TOP_CARD_VALUE(trips) + ((uint)Math.Max(secondTrips, pair) << (TOP_CARD_SHIFT - CARD_WIDTH));

            foreach (uint suit in suits)
            {
                if (nBitsTable[suit] >= 5)
                    return HANDTYPE_VALUE(HandTypes.Flush) + topFiveCardsTable[suit];
            }

            int straightTop = StraightTop(ranks);
            if (straightTop >= 0)
                return HANDTYPE_VALUE(HandTypes.Straight) + TOP_CARD_VALUE(straightTop);

            if (trips >= 0)
                return HANDTYPE_VALUE(HandTypes.Trips) + TOP_CARD_VALUE(trips) + Kickers(ranks & ~(1u << trips), 1, 2);

            if (pair >= 0 && secondPair >= 0)
                return HANDTYPE_VALUE(HandTypes.TwoPair) + TOP_CARD_VALUE(pair) + ((uint)secondPair << (TOP_CARD_SHIFT - CARD_WIDTH))
                    + Kickers(ranks & ~(1u << pair) & ~(1u << secondPair), 2, 1);

            if (pair >= 0)
                return HANDTYPE_VALUE(HandTypes.Pair) + TOP_CARD_VALUE(pair) + Kickers(ranks & ~(1u << pair), 1, 3);

            return HANDTYPE_VALUE(HandTypes.HighCard) + topFiveCardsTable[ranks];
        }

        /// <summary>True when one more live card of a suit holding four of the cards makes a flush the cards don't hold yet.</summary>
        public static bool IsFlushDraw(ulong mask, ulong dead)
        {
            uint[] suits = Suits(mask);
            uint[] deadSuits = Suits(dead);
            bool draw = false;
            for (int s = 0; s < 4; s++)
            {
                if (nBitsTable[suits[s]] >= 5)
                    return false;
                if (nBitsTable[suits[s]] == 4 && nBitsTable[~(suits[s] | deadSuits[s]) & 0x1FFF] > 0)
                    draw = true;
            }
            return draw;
        }

        /// <summary>True when the cards hold no straight and one more live card makes one (open-ended or gutshot).</summary>
        public static bool IsStraightDraw(ulong mask, ulong dead)
        {
            uint ranks = RankField(mask);
            if (StraightTop(ranks, Rank5) >= 0)
                return false;
            for (int rank = Rank2; rank <= RankAce; rank++)
            {
                if (HasLiveCard(rank, mask, dead) && StraightTop(ranks | (1u << rank), Rank5) >= 0)
                    return true;
            }
            return false;
        }

        public static bool IsStraightDraw(string pocket, string board, string dead)
        {
            int nCards;
            return IsStraightDraw(ParseMask(pocket + board, out nCards), ParseMask(dead, out nCards));
        }

        /// <summary>True when the cards hold four ranks in a row, with no straight yet, that a live card at either end completes.</summary>
        public static bool IsOpenEndedStraightDraw(ulong mask, ulong dead)
        {
            uint ranks = RankField(mask);
            if (StraightTop(ranks, Rank5) >= 0)
                return false;
            // The ace also plays below the deuce, so A-2-3-4 has only one open end.
            uint lowAce = (ranks << 1) | ((ranks >> RankAce) & 1);
            for (int low = 1; low + 3 < 13; low++)
            {
                if (((lowAce >> low) & 0xF) == 0xF
                    && HasLiveCard(LowAceRank(low - 1), mask, dead) && HasLiveCard(LowAceRank(low + 4), mask, dead))
                    return true;
            }
            return false;
        }

        private static int LowAceRank(int position)
        {
            return position == 0 ? RankAce : position - 1;
        }

        private static bool HasLiveCard(int rank, ulong mask, ulong dead)
        {
            ulong used = mask | dead;
            foreach (int offset in new[] { CLUB_OFFSET, DIAMOND_OFFSET, HEART_OFFSET, SPADE_OFFSET })
            {
                if ((used & (1UL << (offset + rank))) == 0)
                    return true;
            }
            return false;
        }

        private int StraightTop(uint ranks)
        {
            return StraightTop(ranks, AceLowStraightRank);
        }

        private static int StraightTop(uint ranks, int aceLowRank)
        {
            for (int top = RankAce; top >= Rank6; top--)
            {
                uint run = 0x1Fu << (top - 4);
                if ((ranks & run) == run)
                    return top;
            }
            uint wheel = (1u << RankAce) | (0xFu << (aceLowRank - 3));
            return (ranks & wheel) == wheel ? aceLowRank : -1;
        }

        /// <summary>The highest 'count' ranks of the field as card fields, starting below the first 'skip' fields.</summary>
        private static uint Kickers(uint ranks, int skip, int count)
        {
            uint value = 0;
            int field = TOP_CARD_SHIFT - skip * CARD_WIDTH;
            for (int rank = RankAce; rank >= Rank2 && count > 0; rank--)
            {
                if ((ranks & (1u << rank)) != 0)
                {
                    value += (uint)rank << field;
                    field -= CARD_WIDTH;
                    count--;
                }
            }
            return value;
        }

        private static uint[] Suits(ulong cards)
        {
            return new[]
            {
                (uint)(cards >> CLUB_OFFSET) & 0x1FFF,
                (uint)(cards >> DIAMOND_OFFSET) & 0x1FFF,
                (uint)(cards >> HEART_OFFSET) & 0x1FFF,
                (uint)(cards >> SPADE_OFFSET) & 0x1FFF,
            };
        }

        private static uint RankField(ulong cards)
        {
            uint[] suits = Suits(cards);
            return suits[0] | suits[1] | suits[2] | suits[3];
        }

        /// <summary>Card mask of a text such as "AsKd", "As Kd" or "10s".</summary>
        private static ulong ParseMask(string text, out int nCards)
        {
            ulong mask = 0;
            nCards = 0;
            string cards = (text ?? string.Empty).Replace(" ", string.Empty).Replace("10", "T");
            for (int i = 0; i + 1 < cards.Length; i += 2)
            {
                int rank = RankChars.IndexOf(char.ToUpperInvariant(cards[i]));
                int suit = SuitChars.IndexOf(char.ToLowerInvariant(cards[i + 1]));
                if (rank < 0 || suit < 0)
                    throw new ArgumentException("Bad card: " + cards.Substring(i, 2));
                ulong bit = 1UL << (suit * 13 + rank);
                if ((mask & bit) == 0)
                    nCards++;
                mask |= bit;
            }
            return mask;
        }

        private static ushort[] BuildBitsTable()
        {
            ushort[] table = new ushort[0x2000];
            for (int i = 1; i < table.Length; i++)
                table[i] = (ushort)(table[i >> 1] + (i & 1));
            return table;
        }

        private static uint[] BuildTopFiveTable()
        {
            uint[] table = new uint[0x2000];
            for (uint i = 0; i < table.Length; i++)
                table[i] = Kickers(i, 0, 5);
            return table;
        }
    }
}
