/*
 * Sorts a four-card Omaha starting hand into an OmahaHandGroup, and answers yes/no questions about
 * its pairs, trips, quads and suit patterns. HandGroupOmaha reads the values of the first four
 * cards and the start of the short string. It then runs an ordered chain of private tests, and the
 * first test that passes picks the group. The pair tests share OnePairValue, and the wrap tests
 * also read GetSortedIntValues and IsOmahaWrap. The indexer returns an invalid card instead of
 * throwing when the index is past the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM3
{
    public partial class Cards : IEnumerable<Card>
    {
        public OmahaHandGroup HandGroupOmaha
        {
            get
            {
                // OtherHands is the fallback for hands with fewer than four cards, for hands that
                // match no test, and for any exception thrown along the way.
                OmahaHandGroup handGroup = OmahaHandGroup.OtherHands;

                try
                {
                    // Only the first four cards are classified, so any later cards are ignored
                    // here.
                    if (_myCards.Count >= 4)
                    {
                        // Only the first four characters are kept for the wrap tests; IsWrap drops
                        // every character that is not one of the rank letters in "23456789TJQKA".
                        string s = this.ToShortString();
                        if (s.Length > 4)
                            s = s.Remove(4);

                        int[] values = new int[]{_myCards[0].GetCardValue(true),
                                             _myCards[1].GetCardValue(true),
                                             _myCards[2].GetCardValue(true),
                                             _myCards[3].GetCardValue(true)};

                        // Order matters because the first match wins: quads before trips, and
                        // quads before double pairs, since IsDoublePairOmaha also accepts four of
                        // a kind. A pair of queens or better is grouped before any wrap test. A
                        // smaller pair falls through to the paired wrap groups and reaches the
                        // pocket-pair switch only if none of them match. Each gap-0 wrap test runs
                        // before the gap-1 test of the same kind, so a hand that passes both gets
                        // the no-gap group.
                        if (IsQuads(values))
                            handGroup = OmahaHandGroup.Quads;
                        else if (IsSet(values))
                            handGroup = OmahaHandGroup.Trips;
                        else
                            if (IsDoublePairOmaha(values) && DoublePairWithAces(values))
                                handGroup = OmahaHandGroup.DoublePairWithAces;
                            else if (IsDoublePairOmaha(values) && HighDoublePair(values))
                                handGroup = OmahaHandGroup.HighDoublePair;
                            else if (IsDoublePairOmaha(values) && MediumDoublePair(values))
                                handGroup = OmahaHandGroup.MediumDoublePair;
                            else if (IsDoublePairOmaha(values) && LowDoublePair(values))
                                handGroup = OmahaHandGroup.LowDoublePair;
                            else if (IsOnePairPocketHand(values) != "")
                                switch (IsOnePairPocketHand(values))
                                {
                                    case "AA":
                                        handGroup = OmahaHandGroup.PocketAces;
                                        break;

                                    case "KK":
                                        handGroup = OmahaHandGroup.PocketKings;
                                        break;

                                    case "QQ":
                                        handGroup = OmahaHandGroup.PocketQueens;
                                        break;

                                    // Reached when IsOnePairPocketHand returns two letters other
                                    // than the three strings above.
                                    default:
                                        handGroup = OmahaHandGroup.OnePair;
                                        break;
                                }

                            else if (IsHighPairWraps(s))
                                handGroup = OmahaHandGroup.HighPairWraps;
                            else if (IsHighWraps(s))
                                handGroup = OmahaHandGroup.HighWraps;

                            else if (IsMiddleWraps(s))
                                handGroup = OmahaHandGroup.MiddleWraps;
                            else if (IsLowWraps(s))
                                handGroup = OmahaHandGroup.LowWraps;

                            else if (IsHighGapWrap(s))
                                handGroup = OmahaHandGroup.HighGapWrap;
                            else if (IsMiddleGapWrap(s))
                                handGroup = OmahaHandGroup.MiddleGapWrap;
                            else if (IsLowGapWrap(s))
                                handGroup = OmahaHandGroup.LowGapWrap;

                            else if (IsMiddlePairWraps(s))
                                handGroup = OmahaHandGroup.MiddlePairWraps;
                            else if (IsLowPairWraps(s))
                                handGroup = OmahaHandGroup.LowPairWraps;

                            else if (IsHighPairGapWrap(s))
                                handGroup = OmahaHandGroup.HighPairGapWraps;
                            else if (IsMiddlePairGapWrap(s))
                                handGroup = OmahaHandGroup.MiddlePairGapWraps;
                            else if (IsLowPairGapWrap(s))
                                handGroup = OmahaHandGroup.LowPairGapWraps;

                            else if (IsAceWraps(s))
                                handGroup = OmahaHandGroup.AceWraps;
                            else if (IsAceGapWraps(s))
                                handGroup = OmahaHandGroup.AceGapWraps;

                            else if (IsOneXPairOmaha(values) == "")
                                handGroup = OmahaHandGroup.OtherHands;

                            else switch (IsOneXPairOmaha(values))
                                {
                                    // The key is the pair value less one, so "10" stands for jacks
                                    // (value 11) and "1" for deuces (value 2).
                                    case "10":
                                        handGroup = OmahaHandGroup.PocketJacks;
                                        break;

                                    case "9":
                                        handGroup = OmahaHandGroup.PocketTens;
                                        break;

                                    case "8":
                                        handGroup = OmahaHandGroup.PocketNines;
                                        break;

                                    case "7":
                                        handGroup = OmahaHandGroup.PocketEights;
                                        break;

                                    case "6":
                                        handGroup = OmahaHandGroup.PocketSevens;
                                        break;

                                    case "5":
                                        handGroup = OmahaHandGroup.PocketSixes;
                                        break;

                                    case "4":
                                        handGroup = OmahaHandGroup.PocketFives;
                                        break;

                                    case "3":
                                        handGroup = OmahaHandGroup.PocketFours;
                                        break;

                                    case "2":
                                        handGroup = OmahaHandGroup.PocketThrees;
                                        break;

                                    case "1":
                                        handGroup = OmahaHandGroup.PocketTwos;
                                        break;

                                    default:
                                        handGroup = OmahaHandGroup.OtherHands;
                                        break;
                                }
                    }
                    else
                        handGroup = OmahaHandGroup.OtherHands;
                }
                catch
                {
                    // Any exception thrown by a helper or a card call is swallowed, and the hand
                    // becomes OtherHands.
                    handGroup = OmahaHandGroup.OtherHands;
                }

                return handGroup;
            }
        }

        public bool IsOmahaAceSuited
        {
            get
            {
                // Four entries in GetSuitCounts means all four suits differ, so no suit can hold
                // two cards.
                if (GetSuitCounts().Count == 4) return false;
                // Suits that hold at least one ace; only cards of those suits are counted below.
                var aceSuitList = _myCards.Where(card => card.CardType() == CardTypeEnum.CardAce).Select(card => card.SuitType());
                Dictionary<SuitTypeEnum, int> suitCountDic = new Dictionary<SuitTypeEnum, int>();
                foreach (Card card in _myCards)
                {
                    if (!aceSuitList.Contains(card.SuitType())) continue;

                    if (!suitCountDic.ContainsKey(card.SuitType())) suitCountDic.Add(card.SuitType(), 1);
                    else suitCountDic[card.SuitType()]++;
                }
                // True when some ace's suit holds exactly two cards. For example, As Ks 7d 2c
                // gives spades 2, so the result is true. As Ks Qs 2d gives spades 3, so the result
                // is false.
                return suitCountDic.Count(keyValue => keyValue.Value == 2) > 0;
            }
        }

        public bool IsOmahaAtLeastOnePair
        {
            get
            {
                HashSet<int> counter = new HashSet<int>();
                foreach(Card card in _myCards)
                {
                    counter.Add(card.GetCardValue(true));
                }
                // Fewer than four distinct values means some value repeats. A hand of fewer than
                // four cards also passes, including an empty one.
                return counter.Count < 4;
            }
        }

        public bool IsOmahaDoublePair
        {
            get
            {
                int[] cardValues = GetSortedIntValues();
                if (!IsDoublePairOmaha(cardValues)) return false;
                // IsDoublePairOmaha also passes four of a kind, so quads are ruled out here.
                if (IsQuads(cardValues)) return false;
                return true;
            }
        }

        public bool IsOmahaDoubleSuited
        {
            get
            {
                // True when two suits are each held by exactly two cards (a 2-2 split, not 3-1).
                return GetSuitCounts().Values.Count(n => n == 2) == 2;
            }
        }

        public bool IsOmahaFourDifferentSuits
        {
            get
            {
                var list = new HashSet<SuitTypeEnum>();
                SuitTypeEnum[] suitTypeArray = GetSortedSuitTypes();
                for (int i= 0; i < suitTypeArray.Length; i++)
                {
                    list.Add(suitTypeArray[i]);
                }
                // Four distinct suits in the sorted suit list.
                return list.Count == 4;
            }
        }

        public bool IsOmahaNonAceSuited
        {
            get
            {
                // Fails when all four suits differ, as in IsOmahaAceSuited.
                if (GetSuitCounts().Count == 4) return false;
                int[] cardValues = GetSortedIntValues();
                // With an ace, this is true only when two of the other cards share a suit.
                if (cardValues.Contains(14) && !_myCards.Where(card => card.CardType() != CardTypeEnum.CardAce).GroupBy(card => card.SuitType()).Any(suit => suit.Count() > 1)) return false;
                // Without an ace, any hand with a repeated suit passes. For example, As Kd Qd 2c
                // passes through Kd and Qd. As Ks Qd 2c is stopped by the line above, since its
                // three non-ace cards are all different suits.
                return true;
            }
        }

        public bool IsOmahaOnePair
        {
            get
            {
                HashSet<int> counter = new HashSet<int>();
                foreach (Card card in _myCards)
                {
                    counter.Add(card.GetCardValue(true));
                }
                // Exactly three distinct values among four cards means exactly one pair. Two pair
                // gives two values and trips gives two, so neither passes.
                return counter.Count == 3;
            }
        }

        public bool IsOmahaQuads
        {
            get
            {
                return IsQuads(GetSortedIntValues());
            }
        }

        public bool IsOmahaTrips
        {
            get
            {
                return IsSet(GetSortedIntValues());
            }
        }

        public bool IsPaired
        {
            get
            {
                // Meant for two-card hands: a four-card hand always gives false, and otherwise
                // only the first two cards are compared.
                if (_myCards.Count == 0) return false;
                if (_myCards.Count == 4) return false;
                return _myCards[0].CardType() == _myCards[1].CardType();
            }
        }

        public bool IsSuited
        {
            get
            {
                // Same rule as IsPaired, but comparing the suits of the first two cards.
                if (_myCards.Count == 0) return false;
                if (_myCards.Count == 4) return false;
                return _myCards[0].SuitType() == _myCards[1].SuitType();
            }
        }

        public Card this[int index]
        {
            get
            {
                // Any index at or past the end yields a new invalid card instead of throwing.
                if (index + 1 > _myCards.Count)
                    return new Card(CardTypeEnum.CardInValid, SuitTypeEnum.InValid);
                else
                    return _myCards[index];
            }
            set
            {
                // Writing at exactly Count appends through AddCard, and any lower index replaces
                // the card already there.
                if (index == _myCards.Count)
                    this.AddCard(value);
                else
                    _myCards[index] = value;
            }
        }

        public int OmahaOnePair
        {
            get
            {
                // Walks the cards in order and returns the value of the first card whose value was
                // already seen. With Kh 7d Ks 7c, the third card returns the king's value. It
                // returns 0 when no value repeats.
                HashSet<int> hashSet = new HashSet<int>();
                foreach (Card card in _myCards)
                {
                    int value = card.GetCardValue(true);
                    if (!hashSet.Contains(value))
                        hashSet.Add(value);
                    else
                        return value;
                }
                return 0;
            }
        }

        // Helpers of HandGroupOmaha. A double pair is every value held an even number of times
        // (quads pass too; the callers test quads first).
        private bool IsDoublePairOmaha(int[] values)
        {
            return values.GroupBy(v => v).All(g => g.Count() % 2 == 0);
        }

        private bool DoublePairWithAces(int[] values)
        {
            // 14 is the ace's value, the same number IsWrap gives to 'A'.
            return values.Contains(14);
        }

        // Double pairs by their lower pair: ten or better is high, six to nine medium, below low.
        private bool HighDoublePair(int[] values)
        {
            // In a two-pair array the minimum is the lower pair's value. For example, K K T T
            // gives 10, which is high, while Q Q 8 8 gives 8, which is medium.
            return values.Min() >= 10;
        }

        private bool MediumDoublePair(int[] values)
        {
            return values.Min() >= 6 && values.Min() < 10;
        }

        private bool LowDoublePair(int[] values)
        {
            return values.Min() < 6;
        }

        // Exactly one pair, queens or better: its two letters ("AA", "KK", "QQ"); else "".
        private string IsOnePairPocketHand(int[] values)
        {
            // OnePairValue returns 0 when there is no single pair, which stays below 12 and so
            // gives "".
            int pair = OnePairValue(values);
            return pair >= 12 ? GetCardStringFromInt(pair) + GetCardStringFromInt(pair) : "";
        }

        // Exactly one pair below queens: its value less one ("10" for jacks ... "1" for deuces); else "".
        private string IsOneXPairOmaha(int[] values)
        {
            int pair = OnePairValue(values);
            return pair > 0 && pair < 12 ? (pair - 1).ToString() : "";
        }

        private int OnePairValue(int[] values)
        {
            var groups = values.GroupBy(v => v).ToList();
            // Four values in exactly three groups means exactly one pair, whose value is returned.
            // For example, 9 9 5 2 returns 9. Two pair, trips, quads and unpaired hands all return
            // 0.
            return groups.Count == 3 ? groups.First(g => g.Count() == 2).Key : 0;
        }

        // Wraps: four ranks running (gap 0) or with one missing rank (gap 1); pair wraps: a pair
        // and three running ranks. s is the short string; its lowest rank sorts a wrap into high
        // (ten or better), middle (six to nine) or low. Hands holding an ace are ace wraps.
        private bool IsWrap(string s, bool paired, int gap, int fromRank, int toRank)
        {
            // A rank letter maps to its value: '2' becomes 2, 'T' becomes 10, 'A' becomes 14. Any
            // other character gives IndexOf -1, which becomes 1, and the r >= 2 filter removes it.
            var ranks = s.Select(c => "23456789TJQKA".IndexOf(c) + 2).Where(r => r >= 2).ToList();
            // Ace hands only ever match the ace groups (fromRank 14), and hands without an ace
            // only ever match the others.
            if (ranks.Count == 0 || ranks.Contains(14) != (fromRank == 14))
                return false;
            // For the ace groups the range is 14 to 14, so low is set to 14 to pass it. Otherwise
            // the lowest rank picks the band. For example, "JT98" gives 8, which is middle, and
            // "KQJT" gives 10, which is high.
            int low = fromRank == 14 ? 14 : ranks.Min();
            // The pair check uses OnePairValue over GetSortedIntValues rather than the short
            // string. It must agree with paired, so the paired and unpaired versions of a test
            // never match the same hand. IsOmahaWrap is asked about three ranks when paired and
            // four when not.
            return (OnePairValue(GetSortedIntValues()) > 0) == paired && IsOmahaWrap(paired ? 3 : 4, gap)
                && low >= fromRank && low <= toRank;
        }

        /// <summary>
        /// High, middle and low use rank bands 10–13, 6–9 and 2–5. Gap 0 and gap 1 are the two wrap
        /// kinds, and the paired flag splits pair wraps from plain wraps.
        /// </summary>
        private bool IsHighPairWraps(string s) { return IsWrap(s, true, 0, 10, 13); }
        private bool IsMiddlePairWraps(string s) { return IsWrap(s, true, 0, 6, 9); }
        private bool IsLowPairWraps(string s) { return IsWrap(s, true, 0, 2, 5); }
        private bool IsHighPairGapWrap(string s) { return IsWrap(s, true, 1, 10, 13); }
        private bool IsMiddlePairGapWrap(string s) { return IsWrap(s, true, 1, 6, 9); }
        private bool IsLowPairGapWrap(string s) { return IsWrap(s, true, 1, 2, 5); }
        private bool IsHighWraps(string s) { return IsWrap(s, false, 0, 10, 13); }
        private bool IsMiddleWraps(string s) { return IsWrap(s, false, 0, 6, 9); }
        private bool IsLowWraps(string s) { return IsWrap(s, false, 0, 2, 5); }
        private bool IsHighGapWrap(string s) { return IsWrap(s, false, 1, 10, 13); }
        private bool IsMiddleGapWrap(string s) { return IsWrap(s, false, 1, 6, 9); }
        private bool IsLowGapWrap(string s) { return IsWrap(s, false, 1, 2, 5); }
        /// <summary>
        /// Ace wraps accept both paired and unpaired hands, so a pair does not keep an ace hand out
        /// of these groups.
        /// </summary>
        private bool IsAceWraps(string s) { return IsWrap(s, false, 0, 14, 14) || IsWrap(s, true, 0, 14, 14); }
        private bool IsAceGapWraps(string s) { return IsWrap(s, false, 1, 14, 14) || IsWrap(s, true, 1, 14, 14); }
    }
}
