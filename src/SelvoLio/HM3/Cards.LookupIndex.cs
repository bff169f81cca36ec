/*
 * Turns two two-card hands into a position in a flat lookup table, and adds small tests on arrays
 * of rank values. GetLookupIndexVersusSingleHand adds a block start from GetOffsetIndex to a
 * suit-pattern number from GetSuitIndex, then doubles the sum. The block start comes from
 * EVCardsOffset values, chosen by whether this hand is a pair, suited or offsuit. The rank helpers
 * look only at the first entries of an int array and return false when it is too short.
 */
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public partial class Cards : IEnumerable<Card>
    {
        /// <summary>
        /// The shape of this hand, not of other, picks which of other's EVCardsOffset fields is
        /// added to this hand's Offset; IsPaired is tested first, so IsSuited only decides among
        /// non-pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetOffsetIndex(Cards other)
        {
            if (IsPaired)
            {
                return EVCardsOffset.From(this).Offset + EVCardsOffset.From(other).VsPair;
            } else if (IsSuited)
            {
                return EVCardsOffset.From(this).Offset + EVCardsOffset.From(other).VsSuited;
            }
            return EVCardsOffset.From(this).Offset + EVCardsOffset.From(other).VsOffsuit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSuitIndex(Cards other)
        {
            // The High variables follow the card with the larger GetCardValue(true); on equal
            // values, as in a pair, the stored order is kept.
            SuitTypeEnum oppSuitHigh = this._myCards[0].SuitType();
            SuitTypeEnum oppSuitLow = this._myCards[1].SuitType();
            if (this._myCards[0].GetCardValue(true) < this._myCards[1].GetCardValue(true))
            {
                oppSuitHigh = this._myCards[1].SuitType();
                oppSuitLow = this._myCards[0].SuitType();
            }

            // The my* suits are taken from other and the opp* suits from this, so the branches
            // below compare this hand's suits (opp*) against other's (my*).
            SuitTypeEnum mySuitHigh = other._myCards[0].SuitType();
            SuitTypeEnum mySuitLow = other._myCards[1].SuitType();
            if (other._myCards[0].GetCardValue(true) < other._myCards[1].GetCardValue(true))
            {
                mySuitHigh = other._myCards[1].SuitType();
                mySuitLow = other._myCards[0].SuitType();
            }

            if (this.IsPaired)
            {
                if (other.IsPaired)
                {
                    // Each of the four cross comparisons adds one, e.g. hearts/spades against
                    // hearts/spades matches high-high and low-low for a score of 2.
                    int score = 0;
                    if (oppSuitHigh == mySuitHigh)
                        score++;
                    if (oppSuitLow == mySuitLow)
                        score++;
                    if (oppSuitHigh == mySuitLow)
                        score++;
                    if (oppSuitLow == mySuitHigh)
                        score++;
                    return score;

                }
                else if (other.IsSuited)
                {
                    // A suited hand has one suit, so only mySuitHigh needs checking against the
                    // pair's two suits, which gives 0 or 1.
                    if (oppSuitHigh != mySuitHigh && oppSuitLow != mySuitHigh)
                        return 0;
                    else
                        return 1;
                } else
                {
                    // Returns 3 when both of other's cards share a suit with this pair, 2 for only
                    // its high card, 1 for only its low card and 0 for neither.
                    bool matchHigh = false;
                    bool matchLow = false;
                    if (oppSuitHigh == mySuitHigh || oppSuitLow == mySuitHigh)
                        matchHigh = true;
                    if (oppSuitHigh == mySuitLow || oppSuitLow == mySuitLow)
                        matchLow = true;
                    if (matchHigh && matchLow)
                        return 3;
                    else if (matchHigh)
                        return 2;
                    else if (matchLow)
                        return 1;
                    else
                        return 0;
                }
            }
            else if (this.IsSuited)
            {                
                if (other.IsPaired)
                {
                    // Mirrors the pair-against-suited case: 1 when this hand's single suit is one
                    // of the pair's two suits.
                    if (mySuitHigh != oppSuitHigh && mySuitLow != oppSuitHigh)
                        return 0;
                    else
                        return 1;
                }
                else if (other.IsSuited)
                {
                    // Two suited hands give 1 only when they share the same suit.
                    if (oppSuitHigh == mySuitHigh)
                        return 1;
                    return 0;
                } else
                {
                    // Returns 2 when this hand's suit matches other's higher card, 1 for its lower
                    // card and 0 for neither.
                    if (oppSuitHigh == mySuitHigh)
                        return 2;
                    if (oppSuitHigh == mySuitLow)
                        return 1;
                    return 0;
                }
            } else
            {
                if (other.IsPaired)
                {
                    // Mirrors the pair-against-offsuit case with roles swapped: 3, 2 or 1 by
                    // whether this hand's high card, low card or both share a suit with other's
                    // pair.
                    bool matchHigh = false;
                    bool matchLow = false;
                    if (mySuitHigh == oppSuitHigh || mySuitLow == oppSuitHigh)
                        matchHigh = true;
                    if (mySuitHigh == oppSuitLow || mySuitLow == oppSuitLow)
                        matchLow = true;
                    if (matchHigh && matchLow)
                        return 3;
                    else if (matchHigh)
                        return 2;
                    else if (matchLow)
                        return 1;
                    else
                        return 0;
                }
                else if (other.IsSuited)
                {
                    // Returns 2 when other's suit equals the suit of this hand's high card, 1 for
                    // its low card.
                    if (mySuitHigh == oppSuitHigh)
                        return 2;
                    if (mySuitHigh == oppSuitLow)
                        return 1;
                    return 0;
                }
                // Two offsuit hands give seven outcomes, with double matches checked first, e.g.
                // spades/hearts against hearts/spades sets high-low and low-high and returns 5,
                // while agreeing only on the high suits returns 4.
                bool highHighMatch = oppSuitHigh == mySuitHigh;
                bool highLowMatch = oppSuitHigh == mySuitLow;
                bool lowHighMatch = oppSuitLow == mySuitHigh;
                bool lowLowMatch = oppSuitLow == mySuitLow;
                if (highHighMatch && lowLowMatch)
                    return 6;
                if (highLowMatch && lowHighMatch)
                    return 5;
                if (highHighMatch)
                    return 4;
                if (highLowMatch)
                    return 3;
                if (lowHighMatch)
                    return 2;
                if (lowLowMatch)
                    return 1;
                return 0;
            }
        }

        /// <summary>
        /// Adds the suit pattern to the block start and doubles it, e.g. offset 40 plus suit index
        /// 3 gives 86, so each situation owns two adjacent slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLookupIndexVersusSingleHand(Cards other)
        {
            // 2 Entries Per Situation, Either OOP or IP
            return (this.GetOffsetIndex(other) + this.GetSuitIndex(other)) * 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsAceHigh(int[] values)
        {
            // Empty arrays give false rather than throwing; values[0] is read as the top rank,
            // with 14 counting as an ace.
            if (values.Length < 1)
                return false;
            if (values[0] == 14)
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsTwoPairs(int[] values)
        {
            // Needs four entries and compares them as adjacent pairs, so a pair at positions 1 and
            // 2 alone does not count.
            if (values.Length < 4)
                return false;
            if (values[0] == values[1] && values[2] == values[3])
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFaceCardHigh(int[] values)
        {
            if (values.Length < 1)
                return false;
            // Only a top rank from 11 to 13 counts, so an ace at 14 returns false here.
            if (values[0] < 14 && values[0] >= 11)
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsLowCardHigh(int[] values)
        {
            if (values.Length < 1)
                return false;
            // A top rank of 7 or below counts, with no lower bound checked.
            if (values[0] <= 7)
                return true;
            return false;
        }
    }
}
