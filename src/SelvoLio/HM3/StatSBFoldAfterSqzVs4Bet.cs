/*
 * Tallies, per player, small-blind hands where the player squeezed and then had a recorded
 * response to a pre-flop four-bet, and the share of those where that response was a fold.
 * ProcessPlayerHand is called per hand and bumps two counters with Interlocked. Value, Denominator
 * and MouseOverText read those counters back on demand. The remaining properties return fixed
 * labels, a category and display settings, and Clone hands out a fresh instance whose counts start
 * at zero.
 */
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatSBFoldAfterSqzVs4Bet : StatBase
    {
        /// <summary>
        /// Numerator: qualifying hands where the player folded to the four-bet. It is raised only
        /// after _myGoodCounter, so it never exceeds it.
        /// </summary>
        private int _myBadCounter;
        /// <summary>
        /// Denominator: every hand that passes the filter in ProcessPlayerHand.
        /// </summary>
        private int _myGoodCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Because && binds tighter than ||, the second line is one grouped test. A hand is
            // skipped unless the player called, folded or raised the four-bet, so squeezes that
            // never met a four-bet stay out of both counts.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.CouldSqueeze == false || playerhand.DidSqueeze == false ||
                playerhand.CalledPreFlopFourBet == false && playerhand.FoldedToPreFlopFourBet == false && playerhand.RaisedPreFlopFourBet == false)
            {
                return;
            }

            Interlocked.Increment(ref _myGoodCounter);
            if (playerhand.FoldedToPreFlopFourBet == false)
            {
                return;
            }

            Interlocked.Increment(ref _myBadCounter);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BUMP_BB"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BUMP_BB_STAT_TERMS"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BUMP_BB_QM"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0baa"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BUMP_BB_HEADER_TT"; }
        }

        public override string MouseOverText
        {
            // Shows the denominator first, then the numerator, e.g. "BB Bump:8/2".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB Bump:" + _myGoodCounter + "/" + _myBadCounter; }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBFoldAfterSqzVs4Bet();
        }
    }
}
