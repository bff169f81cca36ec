/*
 * Extends Cards with hand analysis for hold'em and Omaha hands: it reads card values and suits
 * from _myCards, finds pairs, sets, quads and wraps, and builds short text labels. The helpers do
 * not cache anything. Each call re-reads _myCards through GetSortedIntValues or
 * GetSortedSuitTypes, which keep hand order and do not sort despite their names. Values come from
 * GetCardValue(true), and the code treats 14 as the ace. The wrap check reduces the distinct
 * values to distances between neighbours. The string methods pick their format from the card count
 * and return an empty string when a card is invalid or when indexing fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SelvoLio.HM3
{
    public partial class Cards : IEnumerable<Card>
    {
        /// <summary>
        /// Only the value at index 0 is checked, which is the first card in hand order. It is true
        /// only for 8, 9 or 10. An empty array gives false instead of throwing.
        /// </summary>
        private bool IsFirstValueMid(int[] pSortedCardValues)
        {
            if (pSortedCardValues.Length < 1)
                return false;

            if (pSortedCardValues[0] < 11 && pSortedCardValues[0] >= 8)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the computed (wrap, gap) pair equals both arguments. Duplicate
        /// values collapse because only Contains is used, so a paired hand is judged on its
        /// distinct values.
        /// </summary>
        public bool IsOmahaWrap(int wrap, int gap)
        {
            var vals = _myCards.Select(c => c.GetCardValue(true)).ToList();
            // Aces become 1 so they can join low runs. Because 14 no longer appears, an ace cannot
            // link to a king.
            var aces = vals.Select(c => c == 14 ? (int)1 : c).ToList();
            List<int> ace_diffs = new List<int>();

            // For each held value i below 13, the inner loop records the distance to the next
            // higher held value up to 13, so a king can follow a queen. A value with no higher
            // partner adds no entry. For A,2,3,4 the values are 1,2,3,4 and
            // the distances are 1,1,1.
            for (short i = 0; i < 13; i++)
            {
                if (aces.Contains(i))
                {
                    for (short j = (short)(i + 1); j <= 13; j++)
                    {
                        int mod = j;

                        if (!aces.Contains((short)mod))
                        {
                            continue;
                        }
                        else
                        {
                            ace_diffs.Add(j - i);
                            break;
                        }
                    }
                }
            }

            // After sorting, the distances of 1 come first, so the loop below counts the adjacent
            // steps among the distinct values wherever they sit. For 5,6,8,K the distances are
            // 1,2,5, so lowaces is 1 and 2,5 remain.
            ace_diffs.Sort();

            int lowaces = 0;

            while (ace_diffs.Count > 0 && ace_diffs[0] == 1)
            {
                ace_diffs.RemoveAt(0);
                lowaces++;
            }

            // These zeros remain when no branch matches, for example when lowaces is above 3 or
            // the smallest remaining distance is 5 or more. Such hands therefore answer true to
            // IsOmahaWrap(0, 0). Only the smallest leftover distance ever sets the gap.
            int actualwrap = 0;
            int actualgap = 0;

            if(lowaces == 3)
            {
                //wheels
                actualwrap = 4;
                actualgap = 0;
            }
            else if(lowaces == 2 && ace_diffs.Count > 0 && ace_diffs[0] < 5)
            {
                //double wheels
                actualwrap = 4;
                // For 5,6,7,9 the distances are 1,1,2, so lowaces is 2 and the leftover 2 gives
                // wrap 4 and gap 1.
                actualgap = ace_diffs[0]-1;
            }
            else if (lowaces == 2 && ace_diffs.Count == 0)
            {
                //double wheels
                actualwrap = 3;
                actualgap = 0;
            }
            else if (lowaces == 1 && ace_diffs.Count > 0 && ace_diffs[0] < 5)
            {
                //single wheel
                actualwrap = 3;
                // For 5,6,8,K the leftover 2,5 gives wrap 3 and gap 1, because only the 2 is used.
                actualgap = ace_diffs[0]-1;
            }
            else if (lowaces == 1 && ace_diffs.Count == 0)
            {
                //single wheel
                actualwrap = 2;
                actualgap = 0;
            }
            else if (lowaces == 0 && ace_diffs.Count > 0 && ace_diffs[0] < 5)
            {
                // For 2,5,9,K the distances are 3,4,4, so lowaces is 0 and the smallest distance
                // gives wrap 2 and gap 2.
                actualwrap = 2;
                actualgap = ace_diffs[0]-1;
            }

            if (actualwrap != wrap)
            {
                return false;
            }

            if (actualgap != gap)
            {
                return false;
            }

            return true;
        }

        private string GetBroadway(int[] pSortedCardValues)
        {
            // This needs at least four values and throws otherwise. Every pair of positions is
            // compared, so a matching pair is found wherever it sits in hand order. The
            // letter is taken from the card at the same index, because GetSortedIntValues keeps
            // hand order.
            if (pSortedCardValues[0] == pSortedCardValues[1] && pSortedCardValues[0] >= 12)
            {
                return _myCards[0].ToString().Substring(0, 1);
            }

            if (pSortedCardValues[1] == pSortedCardValues[2] && pSortedCardValues[1] >= 12)
            {
                return _myCards[1].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[2] == pSortedCardValues[3] && pSortedCardValues[2] >= 12)
            {
                return _myCards[2].ToString().Substring(0, 1);
            }
            // The neighbouring positions are tested before the wider ones, so when two pairs
            // qualify the first match in this order wins. For 12,13,12,13 no neighbours match, but
            // positions 0 and 2 do, so card 0's letter is returned.
            if (pSortedCardValues[0] == pSortedCardValues[2] && pSortedCardValues[0] >= 12)
            {
                return _myCards[0].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[0] == pSortedCardValues[3] && pSortedCardValues[0] >= 12)
            {
                return _myCards[0].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[1] == pSortedCardValues[3] && pSortedCardValues[1] >= 12)
            {
                return _myCards[1].ToString().Substring(0, 1);
            }

            // An empty string means no two values of 12 or more are equal.
            return "";
        }

        private string GetLowcard(int[] pSortedCardValues)
        {
            // This mirrors GetBroadway but looks for pairs below 12. It has the same four-value
            // requirement and also compares every pair of positions.
            if (pSortedCardValues[0] == pSortedCardValues[1] && pSortedCardValues[0] < 12)
            {
                return _myCards[0].ToString().Substring(0, 1);
            }

            if (pSortedCardValues[1] == pSortedCardValues[2] && pSortedCardValues[1] < 12)
            {
                return _myCards[1].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[2] == pSortedCardValues[3] && pSortedCardValues[2] < 12)
            {
                return _myCards[2].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[0] == pSortedCardValues[2] && pSortedCardValues[0] < 12)
            {
                return _myCards[0].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[0] == pSortedCardValues[3] && pSortedCardValues[0] < 12)
            {
                return _myCards[0].ToString().Substring(0, 1);
            }
            if (pSortedCardValues[1] == pSortedCardValues[3] && pSortedCardValues[1] < 12)
            {
                return _myCards[1].ToString().Substring(0, 1);
            }

            // A high pair tested earlier does not stop the search. For 12,12,5,5 the first test
            // fails on the 12 limit, and positions 2 and 3 return card 2's letter.
            return "";

        }

        private bool IsQuads(int[] pSortedCardValues)
        {
            // Only the first four values are compared, so a longer array is judged on its first
            // four cards alone.
            if (pSortedCardValues.Length < 4)
                return false;

            if (pSortedCardValues[0] == pSortedCardValues[1] &&
                pSortedCardValues[0] == pSortedCardValues[2] &&
                pSortedCardValues[0] == pSortedCardValues[3])
            {
                return true;
            }

            return false;
        }

        private bool IsSet(int[] pSortedCardValues)
        {
            // The values come in hand order, so a sorted copy is tested: three equal values then
            // stand in positions 0-2 or 1-3.
            pSortedCardValues = pSortedCardValues.OrderBy(v => v).ToArray();
            // Four equal values also pass this test. Only indexes 0 to 3 of the sorted copy are
            // ever examined.
            if ((pSortedCardValues.Length > 2) &&
                (pSortedCardValues[0] == pSortedCardValues[1] &&
                pSortedCardValues[0] == pSortedCardValues[2]))
            {
                return true;
            }

            if ((pSortedCardValues.Length > 3) &&
                (pSortedCardValues[1] == pSortedCardValues[2] &&
                pSortedCardValues[1] == pSortedCardValues[3]))
            {
                return true;
            }

            return false;
        }

        private Dictionary<int, int> GetCardValues()
        {
            // Maps each value to how often it occurs. For example, 14,14,9,5 gives 14→2, 9→1, 5→1,
            // and an empty hand gives an empty map.
            Dictionary<int, int> _ret = new Dictionary<int, int>();
            foreach (var _value in this.GetSortedIntValues())
            {
                if (!_ret.ContainsKey(_value))
                {
                    _ret.Add(_value, 1);
                }
                else
                {
                    _ret[_value]++;
                }
            }

            return _ret;
        }

        /// <summary>
        /// The values follow _myCards in hand order, and the list is read again on every call. The
        /// index-based helpers rely on this order to map a value back to its card.
        /// </summary>
        private int[] GetSortedIntValues()
        {
            List<int> _values = new List<int>();
            foreach (var _card in _myCards)
            {
                _values.Add(_card.GetCardValue(true));
            }
            return _values.ToArray();
           
        }

        public int OmahaContainsAce()
        {
            return this.GetSortedIntValues().Count(i => i == 14);
        }

        /// <summary>
        /// The limit of 12 includes aces, so this count plus OmahaContainsLowCards always equals
        /// the number of cards.
        /// </summary>
        public int OmahaContainsBroadway()
        {
            return this.GetSortedIntValues().Count(i => i >= 12);
        }

        public int OmahaContainsLowCards()
        {
            return this.GetSortedIntValues().Count(i => i < 12);
        }

        public int OmahaContainsMidcard()
        {
            // Only 12 and 13 are counted. Aces are left out, unlike OmahaContainsBroadway.
            return this.GetSortedIntValues().Count(i => i < 14 && i > 11);
        }

        private Dictionary<SuitTypeEnum, int> GetSuitCounts()
        {
            // Counts cards per suit in the same way GetCardValues counts values, so a hand with
            // two cards of each of two suits gives two entries of 2.
            Dictionary<SuitTypeEnum, int> _ret = new Dictionary<SuitTypeEnum, int>();

            foreach (var _suit in GetSortedSuitTypes())
            {
                if (!_ret.ContainsKey(_suit))
                {
                    _ret.Add(_suit, 1);
                }
                else
                {
                    _ret[_suit]++;
                }
            }

            return _ret;
        }

        private SuitTypeEnum[] GetSortedSuitTypes()
        {
            List<SuitTypeEnum> _values = new List<SuitTypeEnum>();
            foreach (var _card in _myCards)
            {
                _values.Add(_card.SuitType());
            }
            return _values.ToArray();
        }

        #region interface
        /// <summary>
        /// The non-generic enumeration walks _myCards directly.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _myCards.GetEnumerator();
        }
        #endregion

        public string ToOrderedString()
        {
            string _ret = "";

            try
            {
                if (_myCards.Count == 0)
                {
                    return "";
                }

                // The higher value is written first, and a tie puts card 1 first. A single card
                // makes _myCards[1] throw, and the empty catch then leaves _ret as an empty
                // string. Any cards beyond the second are ignored.
                _ret = _myCards[0].GetCardValue(true) > _myCards[1].GetCardValue(true) ?
                    _myCards[0].ToString() + "," + _myCards[1].ToString() :
                    _myCards[1].ToString() + "," + _myCards[0].ToString();
            }
            catch (Exception ex)
            {
            }

            return _ret;
        }

        public string ToShortString()
        {
            string _ret = "";
            try
            {
                if (_myCards.Count != 0)
                {
                    // Two-card and four-card hands get a label. For any other non-zero count, _ret
                    // stays empty and is returned at the end of this branch.
                    if (_myCards.Count == 2)
                    {
                        if (_myCards[0].CardType() == CardTypeEnum.CardInValid ||
                            _myCards[1].CardType() == CardTypeEnum.CardInValid)
                        {
                            return "";
                        }

                        // The first character of each card's string is used, with the higher value
                        // first.
                        _ret = _myCards[0].GetCardValue(true) > _myCards[1].GetCardValue(true) ?
                            _myCards[0].ToString().Substring(0, 1) + _myCards[1].ToString().Substring(0, 1) :
                            _myCards[1].ToString().Substring(0, 1) + _myCards[0].ToString().Substring(0, 1);

                        // A shared suit adds "s". Different suits add "o" only when the values
                        // differ, so an offsuit pair gets no suffix.
                        if (_myCards[0].SuitType() == _myCards[1].SuitType())
                        {
                            _ret += "s";
                        }
                        else if (_myCards[0].GetCardValue(true) != _myCards[1].GetCardValue(true))
                        {
                            _ret += "o";
                        }
                    }
                    else if (_myCards.Count == 4)
                    {
                        if (_myCards[0].CardType() == CardTypeEnum.CardInValid ||
                            _myCards[1].CardType() == CardTypeEnum.CardInValid ||
                            _myCards[2].CardType() == CardTypeEnum.CardInValid ||
                            _myCards[3].CardType() == CardTypeEnum.CardInValid)
                        {
                            return "";
                        }


                        List<int> _values = new List<int>();

                        _values.Add(_myCards[0].GetCardValue(true));
                        _values.Add(_myCards[1].GetCardValue(true));
                        _values.Add(_myCards[2].GetCardValue(true));
                        _values.Add(_myCards[3].GetCardValue(true));

                        // Sorting ascending and then reading from index 3 down writes the four
                        // values from highest to lowest, whatever the hand order.
                        _values.Sort();

                        _ret = GetCardStringFromInt(_values[3]) +
                            GetCardStringFromInt(_values[2]) +
                            GetCardStringFromInt(_values[1]) +
                            GetCardStringFromInt(_values[0]);

                        Dictionary<string, int> _suitCount = new Dictionary<string, int>();
                        // Each distinct suit letter is entered once with 0 and then incremented
                        // once per card, so the map ends with one count per suit present.
                        _suitCount.Add(_myCards[0].GetSuitLetter(), 0);

                        if (!_suitCount.ContainsKey(_myCards[1].GetSuitLetter()))
                        {
                            _suitCount.Add(_myCards[1].GetSuitLetter(), 0);
                        }

                        if (!_suitCount.ContainsKey(_myCards[2].GetSuitLetter()))
                        {
                            _suitCount.Add(_myCards[2].GetSuitLetter(), 0);
                        }

                        if (!_suitCount.ContainsKey(_myCards[3].GetSuitLetter()))
                        {
                            _suitCount.Add(_myCards[3].GetSuitLetter(), 0);
                        }

                        _suitCount[_myCards[0].GetSuitLetter()]++;
                        _suitCount[_myCards[1].GetSuitLetter()]++;
                        _suitCount[_myCards[2].GetSuitLetter()]++;
                        _suitCount[_myCards[3].GetSuitLetter()]++;

                        // This is set only for an ace whose suit is shared by at least one other
                        // card in the hand.
                        bool _containsAce = false;

                        if (_myCards[0].GetCardValue(true) == 14)
                        {
                            if (_suitCount[_myCards[0].GetSuitLetter()] > 1)
                            {
                                _containsAce = true;
                            }
                        }
                        if (_myCards[1].GetCardValue(true) == 14)
                        {
                            if (_suitCount[_myCards[1].GetSuitLetter()] > 1)
                            {
                                _containsAce = true;
                            }
                        }
                        if (_myCards[2].GetCardValue(true) == 14)
                        {
                            if (_suitCount[_myCards[2].GetSuitLetter()] > 1)
                            {
                                _containsAce = true;
                            }
                        }
                        if (_myCards[3].GetCardValue(true) == 14)
                        {
                            if (_suitCount[_myCards[3].GetSuitLetter()] > 1)
                            {
                                _containsAce = true;
                            }
                        }

                        // Double-suited means exactly two suits with two cards each. A 3-1 split
                        // fails the check inside the loop. Mix means four different suits.
                        bool _isDoubleSuited = true;
                        bool _isMix = false;

                        if (_suitCount.Count != 2)
                        {
                            _isDoubleSuited = false;

                            if (_suitCount.Count == 4)
                            {
                                _isMix = true;
                            }
                        }
                        else
                        {

                            foreach (var _suitKey in _suitCount)
                            {
                                if (_suitKey.Value != 2)
                                {
                                    _isDoubleSuited = false;
                                }
                            }
                        }

                        // The suffixes are checked in order of precedence: "ds" first, then "ace"
                        // for a suited ace, then "o" for four suits. A 3-1 or 2-1-1 split without
                        // a suited ace gets no suffix.
                        if (_isDoubleSuited)
                        {
                            _ret += "ds";
                        }
                        else if (_containsAce)
                        {
                            _ret += "ace";

                        }
                        else if (_isMix)
                        {
                            _ret += "o";
                        }
                    }

                    return _ret;
                }
            }
            catch (Exception ex)
            {
                // If something throws after the value letters were built, the partial label
                // without a suffix is returned.
                return _ret;
            }

            // This is reached only for an empty hand.
            return "";
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // Each card's string is appended with no separator, and an empty hand gives an empty
            // string.
            for (int _id = 0; _id < _myCards.Count; _id++)
            {
                builder.Append(_myCards[_id].ToString());
            }

            return builder.ToString();
        }
    }
}
