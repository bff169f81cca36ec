/*
 * Tracks how often a small-blind player who had called and then faced a squeeze folded, using the
 * pre-flop action string to spot the fold. Each hand goes through ProcessPlayerHand, which filters
 * it and bumps the denominator with an Interlocked increment, plus the numerator on a match. Value
 * turns the two counts into a ratio, and Denominator exposes the sample size. The other properties
 * return fixed labels and settings under the vs-squeezer category.
 */
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts small-blind hands where the player had called and then faced a squeeze, and the share
    /// of those that began with "CF", the call then the fold.
    /// </summary>
    public class StatSBFoldToSqueezeAsCaller : StatBase
    {
        private int _myBadCounter;
        private int _myGoodCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The middle test is grouped by && before ||. Only a hand that is both all-in pre-flop
            // and has the exact action string "K" is skipped by it; an all-in with any other
            // string still counts.
            if (playerhand.FacingSqueezeAsCaller == false || playerhand.AllInOnPreFlop == true && playerhand.PreFlopActionsString == "K" ||
                playerhand.Position != PositionType.SmallBlind)
            {
                return;
            }

            Interlocked.Increment(ref _myGoodCounter);
            // Only the prefix is checked. Any string starting "CF" counts toward the numerator,
            // while strings such as "CC" or "CR" count only toward the denominator.
            if (playerhand.PreFlopActionsString.StartsWith("CF") == false)
            {
                return;
            }

            Interlocked.Increment(ref _myBadCounter);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FSBCALLSQZED_BB"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FSBCALLSQZED_BB_STAT_TERMS"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FSBCALLSQZED_BB_QM"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "5964"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FSBCALLSQZED_BB_HEADER_TT"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FSB Call Sqz'ed:" + _myGoodCounter + "/" + _myBadCounter; }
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
            // The new instance starts with both counters at zero; counts gathered on this instance
            // are not carried over.
            return new StatSBFoldToSqueezeAsCaller();
        }
    }
}
