// Stand-in for the HandHistories library's card objects (HandHistories.Objects.Cards), not served
// by NuGet; written from the program's callers (src/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace HandHistories.Objects.Cards
{
    /// <summary>None (0) is the round before the deal: antes and blinds; Null marks no street.</summary>
    public enum Street
    {
        None,
        Preflop,
        Flop,
        Turn,
        River,
        Showdown,
        Summary,
        Null,
    }

    /// <summary>A card such as "As": rank one of 23456789TJQKA, suit one of cdhs.</summary>
    public class Card
    {
        public static readonly string[] PossibleRanksHighCardFirst = { "A", "K", "Q", "J", "T", "9", "8", "7", "6", "5", "4", "3", "2" };
        private const string Ranks = "23456789TJQKA";
        private const string Suits = "cdhs";

        public Card(char rank, char suit)
        {
            Rank = ParseRank(rank.ToString());
            Suit = char.ToLowerInvariant(suit).ToString();
            if (Suits.IndexOf(Suit, StringComparison.Ordinal) < 0)
                throw new ArgumentException("Invalid card suit: " + suit);
        }

        public Card(string card)
        {
            string text = (card ?? string.Empty).Trim();
            if (text.Length < 2)
                throw new ArgumentException("Invalid card: " + card);
            Rank = ParseRank(text.Substring(0, text.Length - 1));
            Suit = char.ToLowerInvariant(text[text.Length - 1]).ToString();
            if (Suits.IndexOf(Suit, StringComparison.Ordinal) < 0)
                throw new ArgumentException("Invalid card: " + card);
        }

        public string Rank { get; private set; }

        public string Suit { get; private set; }

        public string CardStringValue
        {
            get { return Rank + Suit; }
        }

        /// <summary>Suit index (c, d, h, s) times 13 plus rank index (2 = 0 .. A = 12).</summary>
        public int CardIntValue
        {
            get { return Suits.IndexOf(Suit, StringComparison.Ordinal) * 13 + Ranks.IndexOf(Rank, StringComparison.Ordinal); }
        }

        /// <summary>2 .. 14 (ace high).</summary>
        public int RankNumericValue
        {
            get { return GetRankNumericValue(Rank); }
        }

        public static int GetRankNumericValue(string rank)
        {
            return Ranks.IndexOf(ParseRank(rank), StringComparison.Ordinal) + 2;
        }

        private static string ParseRank(string rank)
        {
            string r = rank == "10" ? "T" : (rank ?? string.Empty).ToUpperInvariant();
            if (r.Length != 1 || Ranks.IndexOf(r, StringComparison.Ordinal) < 0)
                throw new ArgumentException("Invalid card rank: " + rank);
            return r;
        }

        public override bool Equals(object obj)
        {
            Card other = obj as Card;
            return other != null && other.Rank == Rank && other.Suit == Suit;
        }

        public override int GetHashCode()
        {
            return CardIntValue;
        }

        public override string ToString()
        {
            return CardStringValue;
        }
    }

    /// <summary>An ordered group of cards.</summary>
    public class CardGroup : IEnumerable<Card>
    {
        protected readonly List<Card> Cards = new List<Card>();

        public int Count
        {
            get { return Cards.Count; }
        }

        public Card this[int index]
        {
            get { return Cards[index]; }
        }

        public void AddCard(Card card)
        {
            Cards.Add(card);
        }

        public void AddCards(IEnumerable<Card> cards)
        {
            Cards.AddRange(cards);
        }

        public bool Contains(Card card)
        {
            return Cards.Contains(card);
        }

        /// <summary>Cards of a text such as "AsKd", "As Kd", "[As,Kd]" or "10s".</summary>
        public static Card[] Parse(string cards)
        {
            string text = new string((cards ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).Replace("10", "T");
            var result = new List<Card>();
            for (int i = 0; i + 1 < text.Length; i += 2)
                result.Add(new Card(text[i], text[i + 1]));
            return result.ToArray();
        }

        public IEnumerator<Card> GetEnumerator()
        {
            return Cards.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return string.Concat(Cards.Select(c => c.CardStringValue));
        }
    }

    /// <summary>The community cards: three on the flop, one on the turn, one on the river.</summary>
    public class BoardCards : CardGroup
    {
        public Street Street
        {
            get
            {
                if (Count >= 5) return Street.River;
                if (Count == 4) return Street.Turn;
                if (Count == 3) return Street.Flop;
                return Street.Preflop;
            }
        }

        public static BoardCards ForPreflop()
        {
            return new BoardCards();
        }

        public static BoardCards FromCards(string cards)
        {
            return FromCards(CardGroup.Parse(cards));
        }

        public static BoardCards FromCards(params Card[] cards)
        {
            var board = new BoardCards();
            board.AddCards(cards);
            return board;
        }

        /// <summary>The cards dealt up to the street (none before the flop).</summary>
        public BoardCards GetBoardOnStreet(Street street)
        {
            switch (street)
            {
                case Street.Preflop: return FromCards(Cards.Take(0).ToArray());
                case Street.Flop: return FromCards(Cards.Take(3).ToArray());
                case Street.Turn: return FromCards(Cards.Take(4).ToArray());
                default: return FromCards(Cards.ToArray());
            }
        }

        public bool IsStreetAvailable(Street street)
        {
            switch (street)
            {
                case Street.Preflop: return true;
                case Street.Flop: return Count >= 3;
                case Street.Turn: return Count >= 4;
                case Street.River: return Count >= 5;
                default: return false;
            }
        }
    }

    /// <summary>A player's hole cards.</summary>
    public class HoleCards : CardGroup
    {
        /// <summary>The player the cards belong to, where the parser tells it.</summary>
        public string PlayerName { get; set; }

        /// <summary>True when the cards were shown at the table (not only dealt to the hero).</summary>
        public bool IsShown { get; set; }

        public static HoleCards NoHolecards(string playerName = null)
        {
            return new HoleCards { PlayerName = playerName };
        }

        public static HoleCards FromCards(string cards)
        {
            return FromCards(CardGroup.Parse(cards));
        }

        public static HoleCards FromCards(string cards, bool isShown)
        {
            HoleCards holeCards = FromCards(cards);
            holeCards.IsShown = isShown;
            return holeCards;
        }

        public static HoleCards FromCards(string playerName, string cards)
        {
            HoleCards holeCards = FromCards(cards);
            holeCards.PlayerName = playerName;
            return holeCards;
        }

        public static HoleCards FromCards(params Card[] cards)
        {
            var holeCards = new HoleCards();
            holeCards.AddCards(cards);
            return holeCards;
        }
    }
}
