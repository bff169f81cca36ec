/*
 * Tracks how often a small-blind player who opened an unraised pot with a pre-flop raise then
 * faced a three-bet. ProcessPlayerHand filters each hand by position, unraised pot and DidPfr. It
 * then counts the hand in the denominator and, when a three-bet followed, in the numerator, both
 * with Interlocked. Value gives the ratio of the two counts, with decimal.MinValue when there is
 * no sample.
 */
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatSBOverallRaise3Bet : StatBase
    {
        /// <summary>
        /// Small-blind opens that were met by a three-bet.
        /// </summary>
        private int _myBadCounter;
        /// <summary>
        /// Small-blind opens of an unraised pot.
        /// </summary>
        private int _myGoodCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold: the pot was unraised when the player acted, the
            // player raised pre-flop, and the seat was the small blind.
            if (playerhand.FacingUnraisedPotPreFlop == false || playerhand.DidPfr == false || playerhand.Position != PositionType.SmallBlind)
            {
                return;
            }

            Interlocked.Increment(ref _myGoodCounter);
            // The numerator rests on FacingPreFlopThreeBet alone; the player's reply to the
            // three-bet plays no part.
            if (playerhand.FacingPreFlopThreeBet == false)
            {
                return;
            }

            Interlocked.Increment(ref _myBadCounter);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFR_BB"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFR_BB_HEADER_TT"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB RO 3-Bet:" + _myGoodCounter + "/" + _myBadCounter; }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myGoodCounter > 0 ? ((decimal)_myBadCounter * 1.0M) / (decimal)_myGoodCounter : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _myGoodCounter; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "PFR_BB_STAT_TERMS"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBOverallRaise3Bet();
        }
    }
}
