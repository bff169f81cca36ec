/*
 * Holds an ordered list of Card objects, filled either by parsing a string of two-character card
 * codes in the constructor or by the AddCard overloads, and exposes it for enumeration.
 * SklanskyHandGroup ranks the combination by matching its ToShortString result against fixed lists
 * of strings and returns group 1 to 8, or 9 when nothing matches. A static helper maps numeric
 * card values to rank characters, and GetHoleCardValueInt hands the whole collection to
 * EVCardsOffset to get an index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM3
{
	public partial class Cards : IEnumerable<Card>
	{
		/// <summary>
		/// Initialised at declaration, so both constructors start from an empty list, and insertion
		/// order is kept for enumeration and for ToShortString.
		/// </summary>
		private List<Card> _myCards = new List<Card>();

		/// <summary>
		/// Returns the Sklansky hand group for this card combination. A return value of 9 indicates that the hand is in no group.
		/// </summary>
		public Int32 SklanskyHandGroup
		{
			get
			{
				// The short string is rebuilt on every read and compared exactly,
				// case-sensitively, against the labels below, so a combination is ranked only if
				// its text matches a label character for character. C# rejects duplicate case
				// labels, so each string can belong to only one group.
				switch (this.ToShortString())
				{
					case "AA":
					case "AKs":
					case "KK":
					case "QQ":
					case "JJ":
						return 1;
					case "AQs":
					case "AKo":
					case "1010":
					case "TT":
					case "AJs":
					case "KQs":
					case "A88":
					case "T98s":
					case "T9os":
					case "98os":
					case "J98s":
					case "87os":
					case "TT98s":
					case "TT98os":
					case "J10":
					case "J10s":
					case "J10os":
					case "T10":
					case "T10s":
					case "T10os":
					case "10109":
					case "10109s":
					case "10109os":


						// The first matching label decides the result; the sections are checked as
						// a single switch, not in sequence, so moving a string between sections
						// changes its group.
						return 2;
					case "98":
					case "J10o":
					case "T10o":
					case "1010s":
					case "T87s":
					case "T87os":
					case "97os":
					case "A910s":
					case "K98s":
					case "Q10":
					case "Q109":
					case "Q10s":
					case "Q10o":
					case "Q109s":
					case "Q109o":
					case "J109":
					case "J109s":
					case "J109o":
					case "KT98s":
					case "KT98os":
					case "QT98s":
					case "QT98os":
					case "J98":
					case "10109o":
					case "99":
					case "JTs":
					case "QJs":
					case "KJs":
					case "ATs":
					case "AQo":
						return 3;
					case "K10o":
					case "K109o":
					case "J9os":
					case "87":
					case "L":
					case "T109":
					case "T109s":
					case "T109o":
					case "10265":
					case "10254":
					case "10243":
					case "1093":
					case "1093s":
					case "1093o":
					case "K10":
					case "K109":
					case "K10s":
					case "K109s":
					case "T98":
					case "T98o":
					case "12119s":
					case "12118s":
					case "12117s":
					case "12116s":
					case "12115s":
					case "K98":
					case "Q9os":
					case "76":
					case "J8os":
					case "65":
					case "1075":
					case "1064":
					case "1053":
					case "1042":
					case "1043":
					case "1032":
					case "1021":
					case "109":
					case "1092":
					case "1081":
					case "1070":
					case "1065":
					case "K106":
					case "K105":
					case "K104":
					case "11109":
					case "11109s":
					case "Q98":
					case "Q98s":
					case "Q108":
					case "Q108s":
					case "Q107":
					case "Q107s":
					case "Q106":
					case "Q106s":
					case "Q105":
					case "Q105s":
					case "Q104":
					case "Q104s":
					case "Q103":
					case "Q103s":
					case "J98o":
					case "T89":
					case "T89s":
					case "K108":
					case "109o":
					case "K107":
					case "Q98o":
					case "1098":
					case "1097":
					case "1096":
					case "1095":
					case "1094":
					case "T9s":
					case "KQo":
					case "88":
					case "QTs":
					case "98s":
					case "J9s":
					case "AJo":
					case "KTs":
						return 4;
					case "K87":
					case "T9":
					case "T8":
					case "K7":
					case "Q6":
					case "J7":
					case "T7":
					case "K6":
					case "43":
					case "Q5":
					case "7654s":
					case "76543s":
					case "1210s":
					case "1010o":
					case "9910o":
					case "J9":
					case "Q8":
					case "J6":
					case "J5":
					case "19":
					case "J108":
					case "19s":
					case "J87":
					case "K8":
					case "J8":
					case "1098o":
					case "J97":
					case "K5":
					case "T87":
					case "K987":
					case "K9":
					case "Q7":
					case "K9os":
					case "Q4":
					case "K103":
					case "K79":
					case "K78":
					case "Q64":
					case "Q63":
					case "77":
					case "87s":
					case "Q9s":
					case "T8s":
					case "KJo":
					case "QJo":
					case "JTo":
					case "76s":
					case "97s":
					case "A9s":
					case "A8s":
					case "A7s":
					case "A6s":
					case "A5s":
					case "A4s":
					case "A3s":
					case "A2s":
					case "65s":
                        return 5;
					case "5":
					case "4":
					case "3":
					case "2":
					case "32":
					case "5432s":
					case "17s":
					case "Q3":
					case "54":
					case "98654s":
					case "J4":
					case "J3":
					case "16":
					case "K64":
					case "J876":
					case "J86":
					case "J54":
					case "KT":
					case "6543s":
					case "66":
					case "ATo":
					case "55":
					case "86s":
					case "KTo":
					case "QTo":
					case "54s":
					case "K9s":
					case "J8s":
					case "75s":
						return 6;
					case "T75":
					case "T76":
					case "JT8":
					case "65432s":
					case "Q9":
					case "T6":
					case "T5":
					case "J2":
					case "765s":
					case "764s":
					case "98765s":
					case "A2":
					case "K3":
					case "K2":
					case "A3":
					case "A4":
					case "44":
					case "J9o":
					case "64s":
					case "T9o":
					case "53s":
					case "33":
					case "98o":
					case "43s":
					case "22":
					case "K8s":
					case "K7s":
					case "K6s":
					case "K5s":
					case "K4s":
					case "K3s":
					case "K2s":
					case "T7s":
					case "Q8s":
						return 7;
					case "87o":
					case "A9o":
					case "Q9o":
					case "76o":
					case "42s":
					case "32s":
					case "96s":
					case "85s":
					case "J8o":
					case "J7s":
					case "65o":
					case "54o":
					case "74s":
					case "K9o":
					case "T8o":
						// Group 8 is the last ranked group; anything falling through the switch
						// reaches the default of 9 below.
						return 8;
				}
                // 9 means the hand is in no group; any value from 1 to 8 is a ranked group.
                return 9;
			}
		}

		/// <summary>
		/// Creates a new instance of the Cards class from a string of characters representing Hold'em cards
		/// </summary>
		public Cards(string HoleCardString)
		{
			// A null or empty string leaves the collection empty rather than throwing.
			if (!string.IsNullOrEmpty(HoleCardString))
			{
				// Integer division drops a trailing odd character, so a 5-character string yields
				// two cards and ignores the last character. For "AhKd" the loop runs twice,
				// passing "Ah" and then "Kd" to the Card constructor.
				for (int x = 0; x < HoleCardString.Length / 2; x++)
				{
					_myCards.Add(new Card(HoleCardString.Substring(x * 2, 2)));
				}
			}
		}

		public Cards()
		{
		}

		#region PublicMembers

		/// <summary>
		/// Add a new card to the internal collection
		/// </summary>
		public Boolean AddCard(Card NewCard)
		{
			// No check is made for duplicates or for a card count limit, so the same card can be
			// added more than once; the method returns true on every call.
			_myCards.Add(NewCard);
			return true;
		}

		/// <summary>
		/// Add a new card to the internal collection
		/// </summary>
		public Boolean AddCard(string CardString)
		{
			// Both string and enum overloads build a Card and route through AddCard(Card), so any
			// change to how cards are stored only needs to be made there.
			AddCard(new Card(CardString));
			return true;
		}

		/// <summary>
		/// Add a new card to the internal collection
		/// </summary>
		public Boolean AddCard(CardTypeEnum CardType, SuitTypeEnum SuitType)
		{
			AddCard(new Card(CardType, SuitType));
			return true;
		}

		#endregion PublicMembers

		/// <summary>
		/// Converts int CardValue to string representation
		/// </summary>
		public static string GetCardStringFromInt(int CardVal)
		{
			// Both 1 and 14 return "A", so callers may pass an ace as either low or high value.
			// For example 10 gives "T" and 13 gives "K".
			switch (CardVal)
			{
				case 14:
				case 1:
					return "A";
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
					// Values 2 to 9 are returned as their own digit.
					return CardVal.ToString();
				case 10:
					return "T";
				case 11:
					return "J";
				case 12:
					return "Q";
				case 13:
					return "K";
			}
			// Any value outside 1 to 14, including 0 and negatives, yields an empty string instead
			// of an exception.
			return String.Empty;
		}

		#region IEnumerable<Card> Members

		public IEnumerator<Card> GetEnumerator()
		{
			// The list's own enumerator is returned, so adding cards while a foreach over this
			// collection is running throws InvalidOperationException.
			return _myCards.GetEnumerator();
		}

		#endregion IEnumerable<Card> Members

		public Int32 GetHoleCardValueInt()
		{
			// The index comes entirely from EVCardsOffset.From applied to this collection; this
			// class does no computation of its own here.
			return EVCardsOffset.From(this).Index;
		}
	}
}
