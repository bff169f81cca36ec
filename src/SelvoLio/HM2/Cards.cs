/*
 * Models a hand of two hole cards (hold'em) or four (Omaha) and turns it into keys that other code
 * looks up: a compact rank-and-suit notation, a group label, an integer hand value and an index
 * into a table of one hand against another. ToShortString is the hub. HandGroup matches its result
 * against fixed LbStrings constants, HandGroupOmaha combines its first four characters with rank
 * comparisons on the cards in dealt order, and GetHoleCardValueInt passes it to string2value.
 * GetLookupIndexVersusSingleHand joins EVCardsOffset values with a suit-relationship code from
 * get2ndPart. The only state is the card list, filled by the string constructor, AddCard or the
 * indexer setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LeakBuster2NL.Common;
using SelvoLio.HM3;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Most members read positions 0 and 1 directly and branch on a count of 2 or 4. A hand with
    /// any other non-zero count gets an empty short notation.
    /// </summary>
    public class Cards
    {
        #region Private Variables
        /// <summary>
        /// Holds the cards in the order they were added. Both constructors create it and nothing
        /// replaces it, so it is never null afterwards. ToShortString sorts for its text, but
        /// HandGroupOmaha compares positions exactly as dealt.
        /// </summary>
        private List<Card> _Cards;
        #endregion

        #region Public Properties
        public int CardCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Cards.Count;
            }
        }

        /// <summary>
        /// Hold'em grouping. The short notation is matched against fixed LbStrings constants, and
        /// each case list returns one label. The first matching case wins, and several labels are
        /// shared by notations from different rank families.
        /// </summary>
        public string HandGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                switch (ToShortString())
                {
                    case LbStrings.AA:
                        return LbStrings.HighPocket;

                    case LbStrings.KK:
                    case LbStrings.QQ:
                    case LbStrings.JJ:
                        return LbStrings.UpperPocket;

                    case LbStrings.TT:
                    case LbStrings.t99:
                    case LbStrings.t88:
                    case LbStrings.t77:
                        return LbStrings.Medium_Pocket;

                    case LbStrings.t66:
                    case LbStrings.t55:
                    case LbStrings.t44:
                    case LbStrings.t33:
                    case LbStrings.t22:
                        return LbStrings.LowPocket;

                    case LbStrings.A2s:
                    case LbStrings.A3s:
                    case LbStrings.A4s:
                    case LbStrings.A5s:
                        return LbStrings.Ax_Weak_Suited;

                    case LbStrings.A6s:
                    case LbStrings.A7s:
                    case LbStrings.A8s:
                    case LbStrings.A9s:
                    case LbStrings.ATs:
                    case LbStrings.AJs:
                    case LbStrings.AQs:
                    case LbStrings.AKs:
                    case LbStrings.A2o:
                        return LbStrings.A7_8_9s;

                    case LbStrings.A3o:
                    case LbStrings.A4o:
                    case LbStrings.A5o:
                    case LbStrings.A6o:
                    case LbStrings.A7o:
                    case LbStrings.A8o:
                    case LbStrings.A9o:
                    case LbStrings.ATo:
                        return LbStrings.Ax_Weak_Offsuit;

                    case LbStrings.AJo:
                    case LbStrings.AQo:
                    case LbStrings.AKo:
                    case LbStrings.K2s:
                    case LbStrings.K3s:
                    case LbStrings.K4s:
                    case LbStrings.K5s:
                    case LbStrings.K6s:
                        return LbStrings.ATo_AQo;

                    case LbStrings.K7s:
                    case LbStrings.K8s:
                    case LbStrings.K9s:
                    case LbStrings.KTs:
                    case LbStrings.KJs:
                    case LbStrings.KQs:
                    case LbStrings.K2o:
                    case LbStrings.K3o:
                    case LbStrings.K4o:
                    case LbStrings.K5o:
                        return LbStrings.K7_8_9s;

                    case LbStrings.K6o:
                    case LbStrings.K7o:
                    case LbStrings.K8o:
                    case LbStrings.K9o:
                    case LbStrings.KTo:
                    case LbStrings.KJo:
                    case LbStrings.KQo:
                    case LbStrings.Q2s:
                    case LbStrings.Q3s:
                        return LbStrings.K7_8_9o;

                    case LbStrings.Q4s:
                    case LbStrings.Q5s:
                    case LbStrings.Q6s:
                    case LbStrings.Q7s:
                    case LbStrings.Q8s:
                    case LbStrings.Q9s:
                    case LbStrings.QTs:
                    case LbStrings.QJs:
                        return LbStrings.Qx_Weak_Suited;

                    case LbStrings.Q2o:
                    case LbStrings.Q3o:
                    case LbStrings.Q4o:
                    case LbStrings.Q5o:
                    case LbStrings.Q6o:
                    case LbStrings.Q7o:
                    case LbStrings.Q8o:
                    case LbStrings.Q9o:
                        return LbStrings.Qx_Weak_Offsuit;

                    case LbStrings.QTo:
                    case LbStrings.QJo:
                    case LbStrings.J2s:
                    case LbStrings.J3s:
                    case LbStrings.J4s:
                    case LbStrings.J5s:
                    case LbStrings.J6s:
                    case LbStrings.J7s:
                    case LbStrings.J8s:
                    case LbStrings.J9s:
                        return LbStrings.QTo;

                    // For a four-card hand IsSuited is false, so reaching this point always yields
                    // OtherOffsuit.
                    default:
                        if (IsSuited)
                            return LbStrings.OtherSuited;

                        return LbStrings.OtherOffsuit;
                }
                
            }
        }

        /// <summary>
        /// Omaha grouping runs a fixed-priority chain in which the first test that holds sets the
        /// label. Rank-structure tests on the dealt values come first: quads, trips, two pairs
        /// graded by the first pair's value, then a high adjacent pair. Next come membership tests
        /// of the four-character notation in LbStrings lists, then a low adjacent pair, with one
        /// fallback label for everything else.
        /// </summary>
        public string HandGroupOmaha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string retval = "";

                try
                {

                    // Fewer than four cards skips classification and gets the fallback label. With
                    // more than four cards, only the first four are examined.
                    if (_Cards.Count >= 4)
                    {
                        string _tempCards = ToShortString();

                        // Only the first four characters of the notation take part in the list
                        // lookups below, so anything ToShortString appended after them is dropped.
                        if (_tempCards.Length > 4)
                        {
                            //remove suited chars when more then 4 cards
                            _tempCards = _tempCards.Remove(4);
                        }

                        // Values are taken in dealt order, not sorted, and the helpers compare
                        // neighbouring positions only. For example, values dealt as 9,5,9,5 fail
                        // IsPairs because positions 0 and 1 differ, while the same cards dealt as
                        // 9,9,5,5 pass.
                        int[] _cardValues = { _Cards[0].GetCardValue(true), _Cards[1].GetCardValue(true), _Cards[2].GetCardValue(true), _Cards[3].GetCardValue(true) };

                        // Quads are tested before trips because four equal values also satisfy
                        // IsHandTrips.
                        if (IsHandQuad(_cardValues)) //if quad
                        {
                            retval = LbStrings.OmahaHandQuads;
                        }
                        else if (IsHandTrips(_cardValues))
                        {
                            retval = LbStrings.OmahaHandTrips;
                        }
                        else if (IsPairs(_cardValues) && HasAcePairs(_cardValues))
                        {
                            // The pair tests need IsPairs, which requires equal values at
                            // positions 0-1 and 2-3. The four range helpers then look only at
                            // position 0, the first pair's value.
                            retval = LbStrings.OmahaHandPair1Pair2;
                        }
                        else if (IsPairs(_cardValues) && HasBroadwayPairs(_cardValues))
                        {
                            retval = LbStrings.OmahaHandPair1;
                        }
                        else if (IsPairs(_cardValues) && HasMediumPairs(_cardValues))
                        {
                            // Example: values 10,10,3,3 fail the 14 test and the 11–13 test, then
                            // pass the 8–10 test, so the hand gets OmahaHandPair2.
                            retval = LbStrings.OmahaHandPair2;
                        }
                        else if (IsPairs(_cardValues) && HasLowPairs(_cardValues))
                        {
                            retval = LbStrings.OmahaHandPair3;
                        }
                        else if (getHighCardMultiplesGroup(_cardValues) != "")
                        {
                            // getHighCardMultiplesGroup found an adjacent pair with value 12 or
                            // more. It is evaluated again here, and the first character of that
                            // card's text selects the label.
                            switch (getHighCardMultiplesGroup(_cardValues))
                            {
                                case "A":
                                    retval = LbStrings.HighPocket;
                                    break;
                                case "K":
                                    retval = LbStrings.OmahaHands_K;
                                    break;
                                case "Q":
                                    retval = LbStrings.OmahaHands_Q;
                                    break;
                                // Any character other than A, K or Q falls to this label.
                                default: retval = LbStrings.OmahaSuitedPair24; break;
                            }
                        }
                        else if (hasDoubleSuited(_tempCards))
                        {
                            // From here on, the tests compare the four-character notation against
                            // fixed LbStrings lists. A notation present in more than one list gets
                            // the label of whichever test comes first in this chain, so reordering
                            // these blocks changes results.
                            retval = LbStrings.OmahaHands_DoubleSuited;
                        }
                        else if (hasTripleSuited(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_TripleSuited;
                        }
                        else if (hasQuadSuited(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_QuadSuited;
                        }
                        else if (hasSinglePair_low(_tempCards))
                        {
                            retval = LbStrings.OmahaHand_SinglePairLow;
                        }
                        else if (hasSinglePair_heigh(_tempCards))
                        {
                            retval = LbStrings.OmahaHand_SinglePairHigh;
                        }
                        else if (hasSingletons_lowOne_gappedConnector(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_lowCardOne_lowCard5;
                        }
                        else if (hasSingleton_rundown(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_HighLowCard5;
                        }
                        else if (HasTripleSuitForNoPairHands(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_TripleSuitedNoPair;
                        }
                        else if (hasSingletons_1highCardPressenceFor4doubleSuitedHands(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_DoubleSuitedHighCard;
                        }
                        else if (hasBackdoorDD(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_Rainbow_vs23;
                        }
                        else if (hasSingleton_Gutshot(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_Rainbow_2QBDss;
                        }
                        else if (isApairDealt(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_Rainbow_Any2Paired;
                        }
                        else if (hasSingleton_MinimalStrength(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_Rainbow_AXXX_Ax_a;
                        }
                        else if (hasHighConnector(_tempCards))
                        {
                            retval = LbStrings.OmahaHands_HighConnector;
                        }
                        else if (getLowCardMultiplesGroup(_cardValues) != "")
                        {
                            // This is reached only when every earlier test failed, including the
                            // high-pair scan. Any adjacent equal pair found here therefore has a
                            // value below 12, and its first character picks the label.
                            switch (getLowCardMultiplesGroup(_cardValues))
                            {
                                case "J":
                                    retval = LbStrings.OmahaHands_LowJ;
                                    break;
                                case "T":
                                    retval = LbStrings.OmahaHands_LowT;
                                    break;
                                case "9":
                                    retval = LbStrings.OmahaHands_Low9;
                                    break;
                                case "8":
                                    retval = LbStrings.OmahaHands_Low8;
                                    break;
                                case "7":
                                    retval = LbStrings.OmahaHands_Low7;
                                    break;
                                case "6":
                                    retval = LbStrings.OmahaHands_Low6;
                                    break;
                                case "5":
                                    retval = LbStrings.OmahaHands_Low5;
                                    break;
                                case "4":
                                    retval = LbStrings.OmahaHands_Low4;
                                    break;
                                case "3":
                                    retval = LbStrings.OmahaHands_Low3;
                                    break;
                                case "2":
                                    retval = LbStrings.OmahaHands_Low2;
                                    break;
                                // A character without its own case gets the same fallback label as
                                // a hand that matched nothing.
                                default: retval = LbStrings.OmahaHands_Rainbow_SuitedcreatorReroll; break;
                            }
                        }
                        else
                        {
                            retval = LbStrings.OmahaHands_Rainbow_SuitedcreatorReroll;
                        }


                    }
                    else
                    {
                        retval = LbStrings.OmahaHands_Rainbow_SuitedcreatorReroll;
                    }
                        
                }
                catch
                {   
                    // Any exception thrown while classifying is swallowed and also yields the
                    // fallback label, so this getter does not throw.
                    retval = LbStrings.OmahaHands_Rainbow_SuitedcreatorReroll;
                }    
                return retval;
            }
        }

        /// <summary>
        /// True when the first two cards have the same card type. An empty hand and a four-card
        /// hand both report false, so Omaha hands always take the offsuit branches in get1stPart
        /// and get2ndPart.
        /// </summary>
        public bool IsPaired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_Cards.Count == 0)
                    return false;

                //omaha
                if (_Cards.Count == 4)
                    return false;

                return _Cards[0].CardType() == _Cards[1].CardType();
            }
        }

        /// <summary>
        /// Compares only the suits of the first two cards. Empty and four-card hands report false,
        /// as in IsPaired.
        /// </summary>
        public bool IsSuited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_Cards.Count == 0)
                    return false;

                //omaha
                if (_Cards.Count == 4)
                    return false;

                return _Cards[0].SuitType() == _Cards[1].SuitType();
            }
        }
        
        /// <summary>
        /// Reading past the end returns a new card made from CardInValid and the InValid suit
        /// instead of throwing. That placeholder is not added to the hand.
        /// </summary>
        public Card this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if ((index + 1) > _Cards.Count)
                {
                    return new Card(CardTypeEnum.CardInValid, SuitTypeEnum.InValid);
                }
                return _Cards[index];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning at exactly Count appends through AddCard, and any lower index replaces
                // in place. An index beyond Count is left to List<T>, which throws
                // ArgumentOutOfRangeException.
                if (index == _Cards.Count)
                {
                    AddCard(value);
                }
                else
                {
                    _Cards[index] = value;
                }
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Parses two or four cards from text. Unspaced input of 4 or 8 characters is first
        /// rewritten into two-character tokens separated by single spaces. Every accepted form then
        /// has its cards at offsets 0 and 3, plus 6 and 9 for four cards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Cards(string HoleCardString)
        {
            _Cards = new List<Card>();

            if (HoleCardString.Length == 4)
            {
                // Example: a 4-character string aabb becomes aa bb (5 characters), so the two
                // Substring calls below read aa and bb.
                HoleCardString = HoleCardString.Substring(0, 2) + " " + HoleCardString.Substring(2, 2);
            }
            else if (HoleCardString.Length == 8)
            {
                // An 8-character string becomes 11 characters, which then triggers the four-card
                // branch below.
                HoleCardString = HoleCardString.Substring(0, 2) + " " + HoleCardString.Substring(2, 2) + " " + HoleCardString.Substring(4, 2) + " " + HoleCardString.Substring(6, 2);
            }

            // These two cards are read for every input, so the text must be at least 5 characters
            // long after rewriting. Strings of other lengths are used exactly as given.
            _Cards.Add(new Card(HoleCardString.Substring(0, 2)));
            _Cards.Add(new Card(HoleCardString.Substring(3, 2)));

            //Omaha
            if (HoleCardString.Length == 11)
            {
                // Only an exact 11-character string adds the third and fourth cards.
                // Already-spaced 11-character input is handled the same as a rewritten 8-character
                // one.
                _Cards.Add(new Card(HoleCardString.Substring(6, 2)));
                _Cards.Add(new Card(HoleCardString.Substring(9, 2)));
            }
        }

        /// <summary>
        /// Starts an empty hand to be filled through AddCard or the indexer setter. ToShortString
        /// returns an empty string until cards exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Cards()
        {
            _Cards = new List<Card>();
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Appends with no check for duplicates or for a maximum count, and always returns true.
        /// The other two overloads build a Card and route through here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean AddCard(Card NewCard)
        {
            this._Cards.Add(NewCard);
            return true;
        }

        /// <summary>
        /// Parsing of the text is left entirely to the Card constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean AddCard(String CardString)
        {
            this.AddCard(new Card(CardString));
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean AddCard(CardTypeEnum CardType, SuitTypeEnum SuitType)
        {
            this.AddCard(new Card(CardType, SuitType));
            return true;
        }

        /// <summary>
        /// Converts the short notation through string2value.GetHandValue, so the result depends on
        /// ToShortString producing text that method accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHoleCardValueInt()
        {
            return string2value.GetHandValue(ToShortString());
        }

        /// <summary>
        /// Adds EVCardsOffset.From(this).Offset, plus one of the other hand's category values, to a
        /// suit-relationship code from get2ndPart, then doubles the sum. Example: a first part of
        /// 100 and a suit code of 3 give (100 + 3) * 2 = 206, and the result is always even.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLookupIndexVersusSingleHand(Cards other)
        {
            return (get1stPart(other) + get2ndPart(other)) * 2;
        }

        #endregion

        #region Private Functions


        /// <summary>
        /// This hand's category chooses which of the other hand's offsets is added. It is VsPair
        /// when this hand is paired, VsSuited when suited, and VsOffsuit otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int get1stPart(Cards other)
        {
            return EVCardsOffset.From(this).Offset + ((this.IsPaired) ? EVCardsOffset.From(other).VsPair : ((this.IsSuited) ? EVCardsOffset.From(other).VsSuited : EVCardsOffset.From(other).VsOffsuit));
        }

        /// <summary>
        /// Encodes how the suits of the two hands overlap as a small code, from 0 up to at most 6,
        /// using only the first two cards of each hand. Which comparisons are made depends on
        /// whether each hand is paired, suited or neither.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int get2ndPart(Cards other)
        {
            SuitTypeEnum thisSuit1 = this._Cards[0].SuitType();
            SuitTypeEnum thisSuit2 = this._Cards[1].SuitType();

            SuitTypeEnum otherSuit1 = other._Cards[0].SuitType();
            SuitTypeEnum otherSuit2 = other._Cards[1].SuitType();

            // Suit 1 becomes the suit of the higher-valued card and suit 2 that of the lower, so
            // the codes below do not depend on dealt order. With equal values, the dealt order is
            // kept.
            if (this._Cards[0].GetCardValue(true) < this._Cards[1].GetCardValue(true))
            {
                thisSuit1 = this._Cards[1].SuitType();
                thisSuit2 = this._Cards[0].SuitType();
            }
            if (other._Cards[0].GetCardValue(true) < other._Cards[1].GetCardValue(true))
            {
                otherSuit1 = other._Cards[1].SuitType();
                otherSuit2 = other._Cards[0].SuitType();
            }

            if (this.IsPaired)
            {
                if (other.IsPaired)
                {
                    // Both hands paired: the code counts how many of the four cross comparisons
                    // match. Example: this hand's suits a,b against the other's a,c give 1.
                    int hoofd_sub = 0;
                    if (thisSuit1 == otherSuit1) hoofd_sub++;
                    if (thisSuit2 == otherSuit2) hoofd_sub++;
                    if (thisSuit1 == otherSuit2) hoofd_sub++;
                    if (thisSuit2 == otherSuit1) hoofd_sub++;

                    return hoofd_sub;
                }
                else if (other.IsSuited)
                {
                    // A suited other hand has one suit. The code is 1 when that suit appears in
                    // this pair and 0 otherwise.
                    if (thisSuit1 != otherSuit1 && thisSuit2 != otherSuit1) return 0;
                    return 1;
                }

                // Paired against offsuit works out as 2 when the other's higher card shares a suit
                // with this pair, plus 1 when its lower card does, giving 0 to 3. Inside the first
                // block notSuited is still false, so that block can only return 2 or 0.
                bool heeftGebruikt = false;
                bool notSuited = false;
                if (thisSuit1 == otherSuit1 || thisSuit2 == otherSuit1)
                {
                    heeftGebruikt = true;
                }
                if (thisSuit1 != otherSuit2 && thisSuit2 != otherSuit2)
                {
                    if (heeftGebruikt)
                    {
                        if (notSuited) return 3;
                    }
                    if (heeftGebruikt) return 2;
                    if (!notSuited) return 0;
                    return 1;
                }
                // The other's lower card matched. Setting notSuited makes the result 3 if the
                // higher card also matched, or 1 if it did not.
                notSuited = true;
                if (heeftGebruikt)
                {
                    if (notSuited) return 3;
                }
                if (heeftGebruikt) return 2;
                if (!notSuited) return 0;
                return 1;
            }
            else if (this.IsSuited)
            {
                // Suited against paired is the mirror of the paired-against-suited case: 1 when
                // this hand's suit is among the other pair's suits, else 0.
                if (other.IsPaired)
                {
                    if (otherSuit1 != thisSuit1 && otherSuit2 != thisSuit1) return 0;
                    return 1;
                }
                else if (other.IsSuited)
                {
                    // Both suited: 1 for the same suit, 0 otherwise.
                    if (thisSuit1 != otherSuit1) return 0;
                    return 1;
                }
                // Suited against offsuit: 2 when this suit matches the other's higher card, 1 when
                // it matches only the lower card, 0 for neither.
                if (thisSuit1 == otherSuit1) return 2;
                if (thisSuit1 != otherSuit2) return 0;
                return 1;
            }
            //offsuit
            else if (other.IsPaired)
            {
                // Offsuit against paired uses the same 2-plus-1 scheme with the roles swapped. It
                // is 2 when this hand's higher card suit is in the other pair, plus 1 when its
                // lower card suit is.
                bool heeftGebruikt = false;
                bool notSuited = false;
                if (otherSuit1 == thisSuit1 || otherSuit2 == thisSuit1)
                {
                    heeftGebruikt = true;
                }
                if (otherSuit1 != thisSuit2 && otherSuit2 != thisSuit2)
                {
                    if (heeftGebruikt)
                    {
                        if (notSuited) return 3;
                    }
                    if (heeftGebruikt) return 2;
                    if (!notSuited) return 0;
                    return 1;

                }
                notSuited = true;
                if (heeftGebruikt)
                {
                    if (notSuited) return 3;
                }
                if (heeftGebruikt) return 2;
                if (!notSuited) return 0;
                return 1;

            }
            else if (other.IsSuited)
            {
                // Offsuit against suited: 2 when the other's suit matches this hand's higher card,
                // 1 when it matches only the lower card, 0 otherwise.
                if (otherSuit1 == thisSuit1) return 2;
                if (otherSuit1 != thisSuit2) return 0;
                return 1;
            }
            // Both offsuit: the checks run in priority order and the first true one decides. Both
            // suits matching by position gives 6 and both matching crossed gives 5. A single match
            // gives 4 (higher-higher), 3 (this higher, other lower), 2 (this lower, other higher)
            // or 1 (lower-lower), and no match gives 0.
            bool thisSuit1MatchesOtherSuit1 = thisSuit1 == otherSuit1;
            bool thisSuit1MatchesOtherSuit2 = thisSuit1 == otherSuit2;
            bool thisSuit2MatchesOtherSuit1 = thisSuit2 == otherSuit1;
            bool thisSuit2MatchesOtherSuit2 = thisSuit2 == otherSuit2;
            if ((thisSuit1MatchesOtherSuit1 && thisSuit2MatchesOtherSuit2)) return 6;
            if ((thisSuit1MatchesOtherSuit2 && thisSuit2MatchesOtherSuit1)) return 5;
            if (thisSuit1MatchesOtherSuit1) return 4;
            if (thisSuit1MatchesOtherSuit2) return 3;
            if (thisSuit2MatchesOtherSuit1) return 2;
            if (!thisSuit2MatchesOtherSuit2) return 0;
            return 1;

        }

        #endregion

        #region Holdem HandGroup
        /// <summary>
        /// Plain equality test of the notation against eight constants. Like every list helper
        /// below, it uses only its string argument, not the cards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasDoubleSuited(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_DoubleSuited_1:
                case LbStrings.OmahaHands_DoubleSuited_2:
                case LbStrings.OmahaHands_DoubleSuited_3:
                case LbStrings.OmahaHands_DoubleSuited_4:
                case LbStrings.OmahaHands_DoubleSuited_5:
                case LbStrings.OmahaHands_DoubleSuited_6:
                case LbStrings.OmahaHands_DoubleSuited_7:
                case LbStrings.OmahaHands_DoubleSuited_8: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against four constants, checked in HandGroupOmaha right after the
        /// double-suited list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasTripleSuited(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_TripleSuited_1:
                case LbStrings.OmahaHands_TripleSuited_2:
                case LbStrings.OmahaHands_TripleSuited_3:
                case LbStrings.OmahaHands_TripleSuited_4: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against three constants, checked after the triple-suited list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasQuadSuited(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_QuadSuited_1:
                case LbStrings.OmahaHands_QuadSuited_2:
                case LbStrings.OmahaHands_QuadSuited_3: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against three constants. It comes first among the list tests that follow
        /// the suit-based ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSinglePair_low(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHand_SinglePairLow_1:
                case LbStrings.OmahaHand_SinglePairLow_2:
                case LbStrings.OmahaHand_SinglePairLow_3: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against eight constants, checked only when the low single-pair list did
        /// not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSinglePair_heigh(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHand_SinglePairHigh_1:
                case LbStrings.OmahaHand_SinglePairHigh_2:
                case LbStrings.OmahaHand_SinglePairHigh_3:
                case LbStrings.OmahaHand_SinglePairHigh_4:
                case LbStrings.OmahaHand_SinglePairHigh_5:
                case LbStrings.OmahaHand_SinglePairHigh_6:
                case LbStrings.OmahaHand_SinglePairHigh_7:
                case LbStrings.OmahaHand_SinglePairHigh_8: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against eight constants, checked after both single-pair lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSingletons_lowOne_gappedConnector(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_lowCardOne_lowCard5_1:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_2:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_3:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_4:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_5:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_6:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_7:
                case LbStrings.OmahaHands_lowCardOne_lowCard5_8: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against eight constants, checked after the gapped-connector list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSingleton_rundown(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_HighLowCard5_1:
                case LbStrings.OmahaHands_HighLowCard5_2:
                case LbStrings.OmahaHands_HighLowCard5_3:
                case LbStrings.OmahaHands_HighLowCard5_4:
                case LbStrings.OmahaHands_HighLowCard5_5:
                case LbStrings.OmahaHands_HighLowCard5_6:
                case LbStrings.OmahaHands_HighLowCard5_7:
                case LbStrings.OmahaHands_HighLowCard5_8: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against seven constants, checked after the rundown list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HasTripleSuitForNoPairHands(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_TripleSuitedNoPair_1:
                case LbStrings.OmahaHands_TripleSuitedNoPair_2:
                case LbStrings.OmahaHands_TripleSuitedNoPair_3:
                case LbStrings.OmahaHands_TripleSuitedNoPair_4:
                case LbStrings.OmahaHands_TripleSuitedNoPair_5:
                case LbStrings.OmahaHands_TripleSuitedNoPair_6:
                case LbStrings.OmahaHands_TripleSuitedNoPair_7: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against eleven constants, checked after the triple-suited no-pair list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSingletons_1highCardPressenceFor4doubleSuitedHands(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_DoubleSuitedHighCard_1:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_2:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_3:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_4:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_5:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_6:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_7:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_8:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_9:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_10:
                case LbStrings.OmahaHands_DoubleSuitedHighCard_11: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against ten constants, checked after the double-suited high-card list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasBackdoorDD(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_Rainbow_vs23_1:
                case LbStrings.OmahaHands_Rainbow_vs23_2:
                case LbStrings.OmahaHands_Rainbow_vs23_3:
                case LbStrings.OmahaHands_Rainbow_vs23_4:
                case LbStrings.OmahaHands_Rainbow_vs23_5:
                case LbStrings.OmahaHands_Rainbow_vs23_6:
                case LbStrings.OmahaHands_Rainbow_vs23_7:
                case LbStrings.OmahaHands_Rainbow_vs23_8:
                case LbStrings.OmahaHands_Rainbow_vs23_9:
                case LbStrings.OmahaHands_Rainbow_vs23_10: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against eighteen constants, checked after the list above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSingleton_Gutshot(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_Rainbow_2QBDss_1:
                case LbStrings.OmahaHands_Rainbow_2QBDss_2:
                case LbStrings.OmahaHands_Rainbow_2QBDss_3:
                case LbStrings.OmahaHands_Rainbow_2QBDss_4:
                case LbStrings.OmahaHands_Rainbow_2QBDss_5:
                case LbStrings.OmahaHands_Rainbow_2QBDss_6:
                case LbStrings.OmahaHands_Rainbow_2QBDss_7:
                case LbStrings.OmahaHands_Rainbow_2QBDss_8:
                case LbStrings.OmahaHands_Rainbow_2QBDss_9:
                case LbStrings.OmahaHands_Rainbow_2QBDss_10:
                case LbStrings.OmahaHands_Rainbow_2QBDss_11:
                case LbStrings.OmahaHands_Rainbow_2QBDss_12:
                case LbStrings.OmahaHands_Rainbow_2QBDss_13:
                case LbStrings.OmahaHands_Rainbow_2QBDss_14:
                case LbStrings.OmahaHands_Rainbow_2QBDss_15:
                case LbStrings.OmahaHands_Rainbow_2QBDss_16:
                case LbStrings.OmahaHands_Rainbow_2QBDss_17:
                case LbStrings.OmahaHands_Rainbow_2QBDss_18: return true;
            }
            return false;
        }

        /// <summary>
        /// Despite its name, this is only an equality test against eighteen constants and never
        /// compares card ranks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool isApairDealt(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_Rainbow_Any2Paired_1:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_2:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_3:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_4:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_5:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_6:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_7:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_8:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_9:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_10:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_11:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_12:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_13:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_14:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_15:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_16:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_17:
                case LbStrings.OmahaHands_Rainbow_Any2Paired_18: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against nine constants, checked just before the high-connector list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasSingleton_MinimalStrength(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_1:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_2:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_3:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_4:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_5:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_6:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_7:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_8:
                case LbStrings.OmahaHands_Rainbow_AXXX_Ax_a_9: return true;
            }
            return false;
        }

        /// <summary>
        /// Equality test against fourteen constants. It is the last list test before the low-pair
        /// scan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool hasHighConnector(string strShortcutNotation)
        {
            switch (strShortcutNotation)
            {
                case LbStrings.OmahaHands_HighConnector_1:
                case LbStrings.OmahaHands_HighConnector_2:
                case LbStrings.OmahaHands_HighConnector_3:
                case LbStrings.OmahaHands_HighConnector_4:
                case LbStrings.OmahaHands_HighConnector_5:
                case LbStrings.OmahaHands_HighConnector_6:
                case LbStrings.OmahaHands_HighConnector_7:
                case LbStrings.OmahaHands_HighConnector_8:
                case LbStrings.OmahaHands_HighConnector_9:
                case LbStrings.OmahaHands_HighConnector_10:
                case LbStrings.OmahaHands_HighConnector_11:
                case LbStrings.OmahaHands_HighConnector_12:
                case LbStrings.OmahaHands_HighConnector_13:
                case LbStrings.OmahaHands_HighConnector_14: return true;
            }
            return false;
        }

        /// <summary>
        /// Looks only at position 0, the first pair's value in IsPairs order, and is true for value
        /// 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HasAcePairs(int[] cardValues)
        {
            if (cardValues[0] == 14) return true;
            return false;
        }

        /// <summary>
        /// True for a value of 11 to 13 at position 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HasBroadwayPairs(int[] cardValues)
        {
            if (cardValues[0] < 14 && cardValues[0] >= 11) return true;
            return false;
        }

        /// <summary>
        /// True for a value of 8 to 10 at position 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HasMediumPairs(int[] cardValues)
        {
            if (cardValues[0] < 11 && cardValues[0] >= 8) return true;
            return false;
        }

        /// <summary>
        /// True for a value of 7 or below at position 0. Together the four range tests cover every
        /// value up to 14 without overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HasLowPairs(int[] cardValues)
        {
            if (cardValues[0] <= 7) return true;
            return false;
        }

        /// <summary>
        /// All four values are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsHandQuad(int[] cardValues)
        {
            return cardValues[0] == cardValues[1] && cardValues[0] == cardValues[2] && cardValues[0] == cardValues[3];
        }

        /// <summary>
        /// Detects three equal values in positions 0-2 or 1-3 only. A split such as 9,9,4,9 is not
        /// detected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsHandTrips(int[] cardValues)
        {
            if (cardValues[0] == cardValues[1] && cardValues[0] == cardValues[2]) return true;
            if (cardValues[1] == cardValues[2] && cardValues[1] == cardValues[3]) return true;
            return false;
        }

        /// <summary>
        /// Scans adjacent positions 0-1, 1-2 and 2-3 in that order for equal values of 12 or more.
        /// It returns the first character of the matching card's text, or "" when none match.
        /// Example: values 5,13,13,2 match at positions 1-2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string getHighCardMultiplesGroup(int[] cardValues)
        {
            if (cardValues[0] == cardValues[1] && cardValues[0] >= 12)
            {
                return _Cards[0].ToString().Substring(0, 1);
            }
            else if (cardValues[1] == cardValues[2] && cardValues[1] >= 12)
            {
                return _Cards[1].ToString().Substring(0, 1);
            }
            else if (cardValues[2] == cardValues[3] && cardValues[2] >= 12)
            {
                return _Cards[2].ToString().Substring(0, 1);
            }
            return "";
        }

        /// <summary>
        /// Same scan as the high version but for equal values below 12, returning "" when there is
        /// no adjacent pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string getLowCardMultiplesGroup(int[] cardValues)
        {
            if (cardValues[0] == cardValues[1] && cardValues[0] < 12)
            {
                return _Cards[0].ToString().Substring(0, 1);
            }
            else if (cardValues[1] == cardValues[2] && cardValues[1] < 12)
            {
                return _Cards[1].ToString().Substring(0, 1);
            }
            else if (cardValues[2] == cardValues[3] && cardValues[2] < 12)
            {
                return _Cards[2].ToString().Substring(0, 1);
            }
            return "";
        }

        /// <summary>
        /// Checks only positions 0-1 and 2-3. Values 7,7,7,7 also pass, which is why HandGroupOmaha
        /// tests quads first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsPairs(int[] cardValues)
        {
            if (cardValues[0] == cardValues[1] && cardValues[2] == cardValues[3]) return true;
            return false;
        }

        /// <summary>
        /// Returns the text of the first two cards, higher value first, joined by
        /// LbStrings.CardSeparator, and ignores any further cards. An empty hand gives an empty
        /// string. Any exception, such as the one from reading position 1 of a one-card hand, is
        /// swallowed and leaves the result empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToOrderedString()
        {
            string rv = "";
            try
            {
                if (this._Cards.Count > 0)
                {

                    // With equal values, the <= comparison writes card 1 first.
                    rv = (this._Cards[0].GetCardValue(true) <= this._Cards[1].GetCardValue(true)) ? (this._Cards[1].ToString() + LbStrings.CardSeparator + this._Cards[0].ToString()) : (this._Cards[0].ToString() + LbStrings.CardSeparator + this._Cards[1].ToString());
                }
                else
                {
                    return "";
                }
            }
            catch
            {

            }
            return rv;
        }

        /// <summary>
        /// Builds the compact notation that HandGroup, HandGroupOmaha and GetHoleCardValueInt
        /// consume. Two cards give two rank characters plus a suffix, and four cards give four
        /// ranks plus an optional suffix. Exceptions are caught, and whatever had been built so far
        /// is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToShortString()
        {
            string rv = "";
            try
            {
                if (this._Cards.Count != 0)
                {

                    if (this._Cards.Count == 2)
                    {
                        // Any invalid card makes the whole notation empty.
                        if (this._Cards[0].CardType() == CardTypeEnum.CardInValid)
                            return "";
                        if (this._Cards[1].CardType() == CardTypeEnum.CardInValid)
                            return "";
                        // Each rank is the first character of the card's text, higher value first.
                        // Equal values put card 1 first, which gives the same text for a pair
                        // either way.
                        rv = (this._Cards[0].GetCardValue(true) <= this._Cards[1].GetCardValue(true)) ? (this._Cards[1].ToString().Substring(0, 1) + this._Cards[0].ToString().Substring(0, 1)) : (this._Cards[0].ToString().Substring(0, 1) + this._Cards[1].ToString().Substring(0, 1));
                        // The same suit adds SuitedSuffix. Different suits add OffsuitSuffix
                        // unless the values are equal, so a pair carries no suffix.
                        if (this._Cards[0].SuitType() == this._Cards[1].SuitType())
                            rv = rv + LbStrings.SuitedSuffix;
                        else
                            if (this._Cards[0].GetCardValue(true) != this._Cards[1].GetCardValue(true))
                            rv = rv + LbStrings.OffsuitSuffix;
                        return rv;
                    }
                    else if (this._Cards.Count == 4)
                    {
                        // As with two cards, a single invalid card empties the notation.
                        if (this._Cards[0].CardType() == CardTypeEnum.CardInValid)
                            return "";
                        if (this._Cards[1].CardType() == CardTypeEnum.CardInValid)
                            return "";
                        if (this._Cards[2].CardType() == CardTypeEnum.CardInValid)
                            return "";
                        if (this._Cards[3].CardType() == CardTypeEnum.CardInValid)
                            return "";
                        var ranks = new List<int>
                        {
                            this._Cards[0].GetCardValue(true),
                            this._Cards[1].GetCardValue(true),
                            this._Cards[2].GetCardValue(true),
                            this._Cards[3].GetCardValue(true)
                        };
                        // With four cards, the ranks are sorted ascending and written from ranks[3]
                        // down, so the text is always highest rank first, whatever the dealt
                        // order.
                        ranks.Sort();
                        rv = string2value.GetRankString(ranks[3]) + string2value.GetRankString(ranks[2]) + string2value.GetRankString(ranks[1]) + string2value.GetRankString(ranks[0]);

                        // Counts cards per suit letter: each distinct letter is added once with
                        // zero, then each card adds one. Example: suit letters x,y,x,y give {x:2,
                        // y:2}.
                        var suits = new Dictionary<string, int>
                        {
                            {_Cards[0].GetSuitLetter(), 0}
                        };
                        if (!suits.ContainsKey(_Cards[1].GetSuitLetter()))
                        {
                            suits.Add(_Cards[1].GetSuitLetter(), 0);
                        }
                        if (!suits.ContainsKey(_Cards[2].GetSuitLetter()))
                        {
                            suits.Add(_Cards[2].GetSuitLetter(), 0);
                        }
                        if (!suits.ContainsKey(_Cards[3].GetSuitLetter()))
                        {
                            suits.Add(_Cards[3].GetSuitLetter(), 0);
                        }
                        suits[_Cards[0].GetSuitLetter()]++;
                        suits[_Cards[1].GetSuitLetter()]++;
                        suits[_Cards[2].GetSuitLetter()]++;
                        suits[_Cards[3].GetSuitLetter()]++;

                        // aAppiellKQPaired is set when any card of value 14 shares its suit with
                        // at least one other card.
                        var aAppiellKQPaired = false;
                        if (_Cards[0].GetCardValue(true) == 14 && suits[_Cards[0].GetSuitLetter()] >= 2)
                            aAppiellKQPaired = true;
                        if (_Cards[1].GetCardValue(true) == 14 && suits[_Cards[1].GetSuitLetter()] >= 2)
                            aAppiellKQPaired = true;
                        if (_Cards[2].GetCardValue(true) == 14 && suits[_Cards[2].GetSuitLetter()] >= 2)
                            aAppiellKQPaired = true;
                        if (_Cards[3].GetCardValue(true) == 14 && suits[_Cards[3].GetSuitLetter()] >= 2)
                            aAppiellKQPaired = true;


                        // hasDoubleSuited starts true and survives only for exactly two suits
                        // holding two cards each. triple is set only when all four suits differ.
                        var hasDoubleSuited = true;
                        var triple = false;
                        if (suits.Count != 2)
                        {
                            hasDoubleSuited = false;
                            if (suits.Count == 4)
                                triple = true;
                        }
                        else
                        {
                            // A 3-1 split over two suits fails here, because one count is 3.
                            foreach (var suitCount in suits)
                            {
                                if (suitCount.Value != 2)
                                    hasDoubleSuited = false;
                            }
                        }

                        // Suffix priority is double suited first, then the ace-suited suffix, then
                        // OffsuitSuffix for four different suits. Any other hand, such as three of
                        // one suit without a suited ace, gets no suffix.
                        if (hasDoubleSuited)
                        {
                            rv += LbStrings.DoubleSuitedSuffix;
                            return rv;
                        }
                        if (aAppiellKQPaired)
                        {
                            rv += LbStrings.AceSuitedSuffix;
                            return rv;
                        }
                        if (triple)
                        {
                            rv = rv + LbStrings.OffsuitSuffix;
                            return rv;
                        }
                        return rv;

                    }

                    // Reached for card counts other than 2 and 4, where rv is still empty.
                    return rv;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return rv;
            }
        }

        /// <summary>
        /// Concatenates the text of every card in dealt order with no separator, unlike
        /// ToOrderedString, which uses only two cards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            var rv = new StringBuilder();
            for (int i = 0; i < _Cards.Count; i++)
            {
                rv.Append(_Cards[i].ToString());
            }
            return rv.ToString();
        }
        #endregion
    }
}
