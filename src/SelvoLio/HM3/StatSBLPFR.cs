/*
 * Measures how often a small-blind player raises first when one or more limpers are already in,
 * reading the raise from the first letter of the pre-flop action string. ProcessPlayerHand filters
 * each hand, then bumps a denominator and, for raises, a numerator; both updates use Interlocked.
 * Value divides numerator by denominator, and the fixed properties place the stat under the
 * vs-limpers category.
 */
using System.ComponentModel;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatSBLPFR : StatBase
    {
        /// <summary>
        /// Qualifying hands whose first pre-flop action is a raise, i.e. the action string has the
        /// prefix "R".
        /// </summary>
        private int _myBadCounter;
        /// <summary>
        /// Small-blind hands that faced one or more limpers and where stack sizes allowed a raise.
        /// </summary>
        private int _myGoodCounter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands flagged NoPfrPossibleDueToStackSizes are dropped from the denominator as well,
            // so stacks that could not raise do not lower the ratio. The && groups the two limper
            // checks, so any other facing-action type is skipped.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.NoPfrPossibleDueToStackSizes == true ||
                playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper &&
                playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }

            Interlocked.Increment(ref _myGoodCounter);
            // Only the first action is tested: "RC" or "RF" both count, while a string such as
            // "CR" does not.
            if (playerhand.PreFlopActionsString.StartsWith("R") == false)
            {
                return;
            }

            Interlocked.Increment(ref _myBadCounter);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBLPFR_BB"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBLPFR_BB_STAT_TERMS"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBLPFR_BB_QM"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsLimpers; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "5700"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBLPFR_BB_HEADER_TT"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BB Isolation:" + _myGoodCounter + "/" + _myBadCounter; }
        }

        public override object Value
        {
            // For example, 10 limped pots with 4 raises gives 4/10 = 0.4; with no qualifying hands
            // it returns decimal.MinValue.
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
            return new StatSBLPFR();
        }
    }
}
