/*
 * Represents a playing card as a rank and a suit, stored in two private enum fields that every
 * method reads. A card is built from an integer index, from a two-character text such as "Ah", or
 * from the two enums directly. The other methods turn the card back into text, integer indexes or
 * a numeric rank value. Static helpers check card text, split a string of several cards into a
 * list, and map a numeric rank back to a rank enum.
 */
using System;
using System.Collections.Generic;

namespace SelvoLio.HM3
{
public class Card
{
/// <summary>
/// Characters are kept in ordinal order ('2' through '9', then 'A', 'J', 'K', 'Q', 'T') because
/// IsValid looks them up with BinarySearch, which needs a sorted list; adding a character out of
/// order would make lookups miss.
/// </summary>
private static List<char> rankList = new List<char> { '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'J', 'K', 'Q', 'T' };
/// <summary>
/// Suit letters, also sorted for BinarySearch in IsValid.
/// </summary>
private static List<char> suitList = new List<char> { 'c', 'd', 'h', 's' };

        /// <summary>
        /// The suit comes from which band of 13 the index falls in, and the rank from the
        /// remainder. For example, 27 gives Spades and the CardTypeEnum value 1. A negative index
        /// takes the first branch, and any index of 39 or more becomes Hearts.
        /// </summary>
        public Card(int CardInt)
        {
            if (CardInt < 13)
                theSuit = SuitTypeEnum.Diamonds;
            else if (CardInt < 26)
                theSuit = SuitTypeEnum.Clubs;
            else if (CardInt < 39)
                theSuit = SuitTypeEnum.Spades;
            else
                theSuit = SuitTypeEnum.Hearts;
            theCard = (CardTypeEnum)(CardInt % 13);
        }
        public Card(string CardString)
        {
            // The success results of both parse helpers are ignored, so unparseable text still
            // builds a card, holding CardInValid or SuitTypeEnum.InValid.
            ParseCardString(CardString, out theCard);
            ParseSuitString(CardString, out theSuit);
        }
        public Card(CardTypeEnum CardType, SuitTypeEnum SuitType)
        {
            theCard = CardType;
            theSuit = SuitType;
        }

        /// <summary>
        /// Returns if the card type the these cards
        /// </summary>
        /// <param name="CardString"></param>
        /// <param name="cardType"></param>
        /// <returns></returns>
        private bool ParseCardString(string CardString, out CardTypeEnum cardType)
        {
            // Starts as CardInValid so that null, empty text or an unmatched first character all
            // leave the card marked invalid.
            cardType = CardTypeEnum.CardInValid;
            if (!string.IsNullOrEmpty(CardString))
            {
                // Only the first character is read, and the match is case-sensitive, so "a" or "t"
                // is not recognised as a rank.
                switch (CardString.Substring(0,1))
                {
                    case "A":
                        cardType = CardTypeEnum.CardAce;
                        break;
                    case "2":
                        cardType = CardTypeEnum.CardTwo;
                        break;
                    case "3":
                        cardType = CardTypeEnum.CardThree;
                        break;
                    case "4":
                        cardType = CardTypeEnum.CardFour;
                        break;
                    case "5":
                        cardType = CardTypeEnum.CardFive;
                        break;
                    case "6":
                        cardType = CardTypeEnum.CardSix;
                        break;
                    case "7":
                        cardType = CardTypeEnum.CardSeven;
                        break;
                    case "8":
                        cardType = CardTypeEnum.CardEight;
                        break;
                    case "9":
                        cardType = CardTypeEnum.CardNine;
                        break;
                    case "T":
                        cardType = CardTypeEnum.CardTen;
                        break;
                    case "J":
                        cardType = CardTypeEnum.CardJack;
                        break;
                    case "Q":
                        cardType = CardTypeEnum.CardQueen;
                        break;
                    case "K":
                        cardType = CardTypeEnum.CardKing;
                        break;
                    // "x" marks a card whose rank is not known, which is different from an invalid
                    // one.
                    case "x":
                        cardType = CardTypeEnum.CardUnknown;
                        break;
                }
            }
            return (cardType != CardTypeEnum.CardInValid);
        }

        /// <summary>
        /// Returns a integer representation of the card
        /// </summary>
        /// <returns></returns>
        public int GetCardInt()
        {
            // The suit's enum value picks a block of 13 and the rank's enum value is the offset
            // within that block; GetCardIntBase1 builds on the same formula.
            return (int)theSuit * 13 + (int)theCard;
        }

        /// <summary>
        /// Returns a integer representation of the value
        /// assuming Ace as High or Low card
        /// </summary>
        /// <returns></returns>
        public int GetCardValue(bool AceAsHighCard)
        {
            // Ace is the only rank whose value depends on the flag. Ranks without a case, such as
            // CardUnknown or CardInValid, fall through to 0.
            switch (theCard)
            {
                case CardTypeEnum.CardAce:
                    return (AceAsHighCard ? 14 : 1);
                case CardTypeEnum.CardTwo:
                    return 2;
                case CardTypeEnum.CardThree:
                    return 3;
                case CardTypeEnum.CardFour:
                    return 4;
                case CardTypeEnum.CardFive:
                    return 5;
                case CardTypeEnum.CardSix:
                    return 6;
                case CardTypeEnum.CardSeven:
                    return 7;
                case CardTypeEnum.CardEight:
                    return 8;
                case CardTypeEnum.CardNine:
                    return 9;
                case CardTypeEnum.CardTen:
                    return 10;
                case CardTypeEnum.CardJack:
                    return 11;
                case CardTypeEnum.CardQueen:
                    return 12;
                case CardTypeEnum.CardKing:
                    return 13;
            }
            return 0;
        }

        /// <summary>
        /// Returns if the suit type to the these cards
        /// </summary>
        /// <param name="CardString"></param>
        /// <param name="CardSuit"></param>
        /// <returns></returns>
        private bool ParseSuitString(string CardString, out SuitTypeEnum CardSuit)
        {
            // Text shorter than two characters has no suit character. Null text is not checked
            // here, and the Length read comes before any other test.
            if (CardString.Length < 2)
            {
                CardSuit = SuitTypeEnum.InValid;
                return false;
            }

            // Only the second character is read; any characters after it are ignored.
            switch (CardString.Substring(1, 1))
            {
                case "c":
                    CardSuit = SuitTypeEnum.Clubs;
                    break;
                case "d":
                    CardSuit = SuitTypeEnum.Diamonds;
                    break;
                case "h":
                    CardSuit = SuitTypeEnum.Hearts;
                    break;
                case "s":
                    CardSuit = SuitTypeEnum.Spades;
                    break;
                // "x" gives SuitTypeEnum.Unknown, which is separate from the InValid result of the
                // default branch.
                case "x":
                    CardSuit = SuitTypeEnum.Unknown;
                    break;
                default:
                    CardSuit = SuitTypeEnum.InValid;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Return true if the Card string is valid
        /// </summary>
        /// <param name="CardString"></param>
        /// <returns></returns>
        public static bool IsValid(string CardString)
        {
            // Exactly two characters are required, rank first and suit second. Unlike the
            // constructor's parsing, "x" is not in either list, so unknown cards count as invalid
            // here.
            if (CardString.Length != 2)
                return false;
            // BinarySearch returns a negative number when the character is absent, which depends
            // on rankList staying sorted.
            if (rankList.BinarySearch(CardString[0]) < 0)
            {
                return false;
            }
            if (suitList.BinarySearch(CardString[1]) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the Suit Type of the card
        /// </summary>
        /// <returns></returns>
        public SuitTypeEnum SuitType()
        {
            return theSuit;
        }

        /// <summary>
        /// Returns the Card type of the Card
        /// </summary>
        /// <returns></returns>
        public CardTypeEnum CardType()
        {
            return theCard;
        }

        /// <summary>
        /// Builds the rank letter, then appends the suit letter, the reverse of the parsing done by
        /// the string constructor. A rank or suit without a case adds nothing, so an unknown or
        /// invalid card can print as a single letter or as an empty string.
        /// </summary>
        public override string ToString()
        {
            string PokerCardString;

            try
            {
                PokerCardString = "";
                switch (theCard)
                {
                    case CardTypeEnum.CardAce:
                        PokerCardString = "A";
                        break;
                    case CardTypeEnum.CardTwo:
                        PokerCardString = "2";
                        break;
                    case CardTypeEnum.CardThree:
                        PokerCardString = "3";
                        break;
                    case CardTypeEnum.CardFour:
                        PokerCardString = "4";
                        break;
                    case CardTypeEnum.CardFive:
                        PokerCardString = "5";
                        break;
                    case CardTypeEnum.CardSix:
                        PokerCardString = "6";
                        break;
                    case CardTypeEnum.CardSeven:
                        PokerCardString = "7";
                        break;
                    case CardTypeEnum.CardEight:
                        PokerCardString = "8";
                        break;
                    case CardTypeEnum.CardNine:
                        PokerCardString = "9";
                        break;
                    case CardTypeEnum.CardTen:
                        PokerCardString = "T";
                        break;
                    case CardTypeEnum.CardJack:
                        PokerCardString = "J";
                        break;
                    case CardTypeEnum.CardQueen:
                        PokerCardString = "Q";
                        break;
                    case CardTypeEnum.CardKing:
                        PokerCardString = "K";
                        break;
                }

                switch (theSuit)
                {
                    case SuitTypeEnum.Diamonds:
                        PokerCardString += "d";
                        break;
                    case SuitTypeEnum.Clubs:
                        PokerCardString += "c";
                        break;
                    case SuitTypeEnum.Hearts:
                        PokerCardString += "h";
                        break;
                    case SuitTypeEnum.Spades:
                        PokerCardString += "s";
                        break;
                }
            }
            catch
            {
                // Any exception thrown while building the text yields an empty string rather than
                // propagating.
                PokerCardString = "";
            }
            return PokerCardString;
        }

        /// <summary>
        /// Returns the same suit letter that ToString appends, or an empty string for Unknown and
        /// InValid suits.
        /// </summary>
        public string GetSuitLetter()
        {
            if (theSuit == SuitTypeEnum.Clubs)
            {
                return "c";
            }
            else if (theSuit == SuitTypeEnum.Diamonds)
            {
                return "d";
            }
            else if (theSuit == SuitTypeEnum.Hearts)
            {
                return "h";
            }
            else if (theSuit == SuitTypeEnum.Spades)
            {
                return "s";
            }
            else { return ""; }
        }

        public static List<Card> GetCards(string cardString)
        {
            // Spaces are removed first, so "Ah Kd" becomes "AhKd" and is then cut into "Ah" and
            // "Kd".
            cardString = cardString.Replace(" ", "");
            List<Card> cards = new List<Card>();
            // Integer division drops a trailing odd character, so "AhK" yields only one card. Each
            // two-character chunk goes through the string constructor, so bad chunks become cards
            // with invalid rank or suit rather than being skipped.
            for (int i = 0; i < cardString.Length / 2; i++)
            {
                string cardText = cardString.Substring(i * 2, 2);
                if (cardText.Length == 2)
                {
                    cards.Add(new Card(cardText));
                }
            }

            return cards;
        }

        /// <summary>
        /// Get a Card Type based on the integer value of that card
        /// </summary>
        /// <param name="cardValue">
        ///  1: Ace, 2: Two, 3: Three, 4: Four, 5: Five, 6: Six, 7: Seven, 8: Eight, 9: Nine, 10: Ten
        ///  11: Jack, 12: Queen, 13: King, 14: Ace
        /// Default to Invalid if the cardValue is not in the range [1, 14]
        /// </param>
        /// <returns></returns>
        public static CardTypeEnum GetCardType(int cardValue)
        {
            // This is the inverse of GetCardValue: both 1 and 14 map to Ace, so it works with
            // either the high or the low Ace value.
            switch (cardValue)
            {
                case 1:
                case 14:
                    return CardTypeEnum.CardAce;
                case 2:
                    return CardTypeEnum.CardTwo;
                case 3:
                    return CardTypeEnum.CardThree;
                case 4:
                    return CardTypeEnum.CardFour;
                case 5:
                    return CardTypeEnum.CardFive;
                case 6:
                    return CardTypeEnum.CardSix;
                case 7:
                    return CardTypeEnum.CardSeven;
                case 8:
                    return CardTypeEnum.CardEight;
                case 9:
                    return CardTypeEnum.CardNine;
                case 10:
                    return CardTypeEnum.CardTen;
                case 11:
                    return CardTypeEnum.CardJack;
                case 12:
                    return CardTypeEnum.CardQueen;
                case 13:
                    return CardTypeEnum.CardKing;
            }

            return CardTypeEnum.CardInValid;
        }

/// <summary>
/// Gives the GetCardInt index plus one. An invalid suit gives 0 and an unknown suit gives -1, so
/// these cases can be told apart from a real card; the rank is not checked in either case.
/// </summary>
public int GetCardIntBase1() {
            if (theSuit == SuitTypeEnum.InValid) {
                return 0;
            } else if (theSuit == SuitTypeEnum.Unknown) {
                return -1;
            }
            return ((int) theSuit) * 13 + ((int) theCard) + 1;
        }

private CardTypeEnum theCard;
private SuitTypeEnum theSuit;
}
}
