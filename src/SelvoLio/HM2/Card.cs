/*
 * Represents one playing card as a rank and a suit, and converts it to and from several forms:
 * two-character text such as "Ac", an integer index, and a numeric value from 1 to 14. The three
 * constructors are the only places that set the rank and suit fields, so a card does not change
 * after it is built. Text parsing reads the first character as the rank and the second as the
 * suit. Characters it does not recognise become the invalid enum members rather than exceptions.
 * GetCards splits a longer string into such pairs, while IsValid is a stricter check callers can
 * run first, since the constructors accept any input.
 */
namespace SelvoLio.HM2
{
#pragma warning disable IDE1006 // Naming Styles
    using System.Collections.Generic;
    using SelvoLio.HM3;
    using System.Runtime.CompilerServices;

    public class Card
    {
        /// <summary>
        /// Kept in ascending character-code order ('2' to '9', then A, J, K, Q, T) because IsValid
        /// looks characters up with BinarySearch, which needs a sorted list; a rank inserted out of
        /// order would make lookups miss.
        /// </summary>
        private static List<char> validRanks = new List<char>
            {
                '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'J', 'K', 'Q', 'T'
            };

        /// <summary>
        /// Also sorted for BinarySearch, and lowercase only, so "AC" fails IsValid.
        /// </summary>
        static List<char> validSuits = new List<char> { 'c', 'd', 'h', 's' };
        /// <summary>
        /// Assigned only by the constructors; no member changes rank or suit afterwards.
        /// </summary>
        private CardTypeEnum cardType;
        private SuitTypeEnum suitType;
        /// <summary>
        /// Get the Card as a dsk card string
        /// </summary>
        /// <returns>the string 2c, 2d,2h 2s, Ac, Td etc..</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Builds the rank letter, then appends the suit letter. A rank or suit outside the
            // thirteen ranks and four suits adds nothing, so a card parsed from "?h" prints as
            // "h", and a card with neither part recognised prints as an empty string.
            try
            {
                string cardText = "";
                switch (this.cardType)
                {
                    case CardTypeEnum.CardAce:
                        { cardText = "A"; } break;
                    case CardTypeEnum.CardTwo:
                        { cardText = "2"; } break;
                    case CardTypeEnum.CardThree:
                        { cardText = "3"; } break;
                    case CardTypeEnum.CardFour:
                        { cardText = "4"; } break;
                    case CardTypeEnum.CardFive:
                        { cardText = "5"; } break;
                    case CardTypeEnum.CardSix:
                        { cardText = "6"; } break;
                    case CardTypeEnum.CardSeven:
                        { cardText = "7"; } break;
                    case CardTypeEnum.CardEight:
                        { cardText = "8"; } break;
                    case CardTypeEnum.CardNine:
                        { cardText = "9"; } break;
                    case CardTypeEnum.CardTen:
                        { cardText = "T"; } break;
                    case CardTypeEnum.CardJack:
                        { cardText = "J"; } break;
                    case CardTypeEnum.CardQueen:
                        { cardText = "Q"; } break;
                    case CardTypeEnum.CardKing:
                        { cardText = "K"; } break;
                    default:
                        break;
                }

                switch (this.suitType)
                {
                    case SuitTypeEnum.Diamonds:
                        { cardText += "d"; } break;
                    case SuitTypeEnum.Clubs:
                        { cardText += "c"; } break;
                    case SuitTypeEnum.Hearts:
                        { cardText += "h"; } break;
                    case SuitTypeEnum.Spades:
                        { cardText += "s"; } break;
                    default:
                        break;
                }

                return cardText;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Get the Card Suit Type
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SuitTypeEnum SuitType()
        {
            return this.suitType;
        }

        /// <summary>
        /// Get the Card Type
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CardTypeEnum CardType()
        {
            return this.cardType;
        }

        /// <summary>
        /// Create a card from a number
        /// </summary>
        /// <param name="CardInt">A Cards Number</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Card(int CardInt)
        {
            // Splits the index into bands of 13: 0–12 Diamonds, 13–25 Clubs, 26–38 Hearts, and
            // everything else Spades, including negative numbers and values above 38. For example,
            // 27 falls in the third band and becomes Hearts.
            this.suitType = CardInt < 0 || CardInt > 12 ? (CardInt < 13 || CardInt > 25) ? (CardInt < 26 || CardInt > 38) ? SuitTypeEnum.Spades : SuitTypeEnum.Hearts : SuitTypeEnum.Clubs : SuitTypeEnum.Diamonds;
            // The rank is the remainder within the band, so 27 gives rank value 1. C#'s % keeps
            // the sign of the dividend, so -1 gives rank value -1.
            this.cardType = (CardTypeEnum)(CardInt % 13);
        }

        /// <summary>
        /// Create a card from a short string, like Ac = ace of clubs
        /// </summary>
        /// <param name="CardString">The Card as a string</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Card(string CardString)
        {
            // The success flags from both parsers are discarded, so null, short or unrecognised
            // strings still produce a Card with invalid fields. Only the first two characters are
            // read, so "Acx" becomes the ace of clubs.
            this.TryParseCardType(CardString, out this.cardType);
            this.TryParseSuit(CardString, out this.suitType);
        }

        /// <summary>
        /// Create a Card From a value, suit type, and card type
        /// </summary>
        /// <param name="CardType">The enum for card type</param>
        /// <param name="SuitType">The enum for suite type</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Card(CardTypeEnum CardType, SuitTypeEnum SuitType)
        {
            this.cardType = CardType;
            this.suitType = SuitType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryParseSuit(string cardString, out SuitTypeEnum suit)
        {
            try
            {
                // Throws for null or for strings shorter than two characters; the catch turns that
                // into InValid with a false return. Matching is case-sensitive, and '?' maps to
                // Unknown.
                string suitLetter = cardString.Substring(1, 1);
                switch (suitLetter)
                {
                    case "d":
                        suit = SuitTypeEnum.Diamonds; break;
                    case "c":
                        suit = SuitTypeEnum.Clubs; break;
                    case "h":
                        suit = SuitTypeEnum.Hearts; break;
                    case "s":
                        suit = SuitTypeEnum.Spades; break;
                    case "?":
                        suit = SuitTypeEnum.Unknown; break;
                    default:
                        suit = SuitTypeEnum.InValid; break;
                }
                // True only means a second character was present, not that it named a suit: "Ax"
                // returns true with InValid.
                return true;
            }
            catch
            {
                suit = SuitTypeEnum.InValid;
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryParseCardType(string cardString, out CardTypeEnum rank)
        {
            try
            {
                CardTypeEnum parsedRank;
                // Substring throws on an empty or null string, which the catch reports as
                // CardInValid and false.
                string rankLetter = cardString.Substring(0, 1);
                switch (rankLetter)
                {
                    case "A":
                        parsedRank = CardTypeEnum.CardAce; break;
                    case "2":
                        parsedRank = CardTypeEnum.CardTwo; break;
                    case "3":
                        parsedRank = CardTypeEnum.CardThree; break;
                    case "4":
                        parsedRank = CardTypeEnum.CardFour; break;
                    case "5":
                        parsedRank = CardTypeEnum.CardFive; break;
                    case "6":
                        parsedRank = CardTypeEnum.CardSix; break;
                    case "7":
                        parsedRank = CardTypeEnum.CardSeven; break;
                    case "8":
                        parsedRank = CardTypeEnum.CardEight; break;
                    case "9":
                        parsedRank = CardTypeEnum.CardNine; break;
                    case "T":
                        parsedRank = CardTypeEnum.CardTen; break;
                    case "J":
                        parsedRank = CardTypeEnum.CardJack; break;
                    case "Q":
                        parsedRank = CardTypeEnum.CardQueen; break;
                    case "K":
                        parsedRank = CardTypeEnum.CardKing; break;
                    case "?":
                        parsedRank = CardTypeEnum.CardUnknown; break;
                    default:
                        parsedRank = CardTypeEnum.CardInValid; break;
                }
                rank = parsedRank;
                return true;
            }
            catch
            {
                rank = CardTypeEnum.CardInValid;
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCardInt()
        {
            // Encodes the card as suit value × 13 + rank value, the same bands-of-13 layout that
            // Card(int) decodes; for example, suit value 2 and rank value 1 give 27.
            int int1_suit = (int)this.suitType * 13;
            return int1_suit + (int)this.cardType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCardIntBase1()
        {
            // Computed before the checks but used only when the suit is neither InValid nor
            // Unknown. The encoding is shifted up by one, which leaves 0 and -1 free to flag those
            // two suits. The rank is not checked, so a valid suit with an invalid rank still
            // returns a number.
            int int1_suit = (int)this.suitType * 13;
            if (this.suitType == SuitTypeEnum.InValid)
            {
                return 0;   // invalid
            }
            if (this.suitType == SuitTypeEnum.Unknown)
            {
                return -1; // unknown
            }

            return int1_suit + (int)(this.cardType) + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSuitLetter()
        {
            // Returns the same lowercase letters that ToString appends; Unknown and InValid suits
            // fall through to an empty string.
            if (this.suitType == SuitTypeEnum.Clubs) {
                return "c";
            }

            if (this.suitType == SuitTypeEnum.Diamonds) {
                return "d";
            }

            if (this.suitType == SuitTypeEnum.Hearts) {
                return "h";
            }

            if (this.suitType == SuitTypeEnum.Spades) {
                return "s";
            }

            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCardValue(bool AceAsHighCard)
        {
            // Maps ranks to their face values 2–13. The ace is 14 when AceAsHighCard is true and 1
            // otherwise, and unknown or invalid ranks give 0.
            switch (this.cardType)
            {
                case CardTypeEnum.CardAce: return AceAsHighCard ? 14 : 1;
                case CardTypeEnum.CardTwo: return 2;
                case CardTypeEnum.CardThree: return 3;
                case CardTypeEnum.CardFour: return 4;
                case CardTypeEnum.CardFive: return 5;
                case CardTypeEnum.CardSix: return 6;
                case CardTypeEnum.CardSeven: return 7;
                case CardTypeEnum.CardEight: return 8;
                case CardTypeEnum.CardNine: return 9;
                case CardTypeEnum.CardTen: return 10;
                case CardTypeEnum.CardJack: return 11;
                case CardTypeEnum.CardQueen: return 12;
                case CardTypeEnum.CardKing: return 13;
                default:
                    break;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CardTypeEnum GetCardType(int cardValue)
        {
            // Inverse of GetCardValue: both 1 and 14 map back to the ace, so
            // GetCardType(GetCardValue(x)) returns x for each of the thirteen ranks, whichever ace
            // setting was used. 0 and anything outside 1–14 give CardInValid.
            switch (cardValue)
            {
                case 1:
                case 14: return CardTypeEnum.CardAce;
                case 2: return CardTypeEnum.CardTwo;
                case 3: return CardTypeEnum.CardThree;
                case 4: return CardTypeEnum.CardFour;
                case 5: return CardTypeEnum.CardFive;
                case 6: return CardTypeEnum.CardSix;
                case 7: return CardTypeEnum.CardSeven;
                case 8: return CardTypeEnum.CardEight;
                case 9: return CardTypeEnum.CardNine;
                case 10: return CardTypeEnum.CardTen;
                case 11: return CardTypeEnum.CardJack;
                case 12: return CardTypeEnum.CardQueen;
                case 13: return CardTypeEnum.CardKing;
                default:
                    break;
            }

            return CardTypeEnum.CardInValid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValid(string CardString)
        {
            // Stricter than the constructors: the string must have exactly two characters, a rank
            // from validRanks and a suit from validSuits. '?' is in neither list, so placeholder
            // cards the parser accepts are rejected here. A null string throws at this Length
            // check.
            if (CardString.Length != 2)
            {
                return false;
            }

            // BinarySearch returns a negative index when the character is absent.
            if (Card.validRanks.BinarySearch(CardString[0]) < 0)
            {
                return false;
            }

            if (Card.validSuits.BinarySearch(CardString[1]) < 0)
            {
                return false;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Card> GetCards(string cardString)
        {
            // Only spaces are removed; tabs or other whitespace stay and shift the pairing.
            cardString = cardString.Replace(" ", "");
            List<Card> cardList = new List<Card>();
            // Integer division drops a trailing odd character: "Ac Kd 7" becomes "AcKd7", length
            // 5, so two iterations yield Ac and Kd and the 7 is ignored.
            for (int i = 0; i < cardString.Length / 2; i++)
            {
                string cardText = cardString.Substring(i * 2, 2);
                if (cardText.Length == 2)
                {
                    // Pairs are not checked with IsValid, so an unrecognised pair still adds a
                    // Card with invalid fields.
                    Card card = new Card(cardText);
                    cardList.Add(card);
                }
            }

            return cardList;
        }
    }
}
