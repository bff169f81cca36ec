/*
 * Measures how often the small blind raises first when the action reaches it unopened, as raises
 * divided by chances. ProcessPlayerHand counts a chance for each small-blind hand that is unopened
 * preflop. It then counts a raise if the player made a preflop raise in that hand. The ratio and
 * display properties read these two counters, and everything else returns fixed labels and sort
 * data.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSBSteal : StatBase
    {
        private int _count_int;
        /// <summary>
        /// Unopened small-blind hands seen. This is the denominator of Value and is always at least
        /// _count_int.
        /// </summary>
        private int _opportunityCount_int;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
                return;

            // The chance is counted before the raise check, so hands where the player folds or
            // just calls still lower the ratio.
            Interlocked.Increment(ref _opportunityCount_int);

            if (playerhand.DidPFR == false)
                return;

            Interlocked.Increment(ref _count_int);
        }
        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Open Raise All In"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Ouno PFR RAI"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB Open Raise vs Unopened"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Steal; }
        }
        public override string NumericalSortKey1
        {
            // This sort key string differs from StatSBStealWin's only in its last group.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0050.0000.0050"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Percentage of time you open raise as SB when the button is unopened."; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The num opportunities is " + _opportunityCount_int.ToString() + ". The count is " + _count_int.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_opportunityCount_int > 0)
                {
                    // For example, 40 raises over 160 chances gives 0.25.
                    return ((decimal)_count_int * (decimal)1.0) / ((decimal)_opportunityCount_int);
                }
                else
                {
                    // decimal.MinValue marks that no chance has been seen yet, which avoids
                    // dividing by zero.
                    return decimal.MinValue;
                }
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _opportunityCount_int;
            }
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


        #region Constructors

        /// <summary>
        /// Clone hands back a fresh stat with zeroed counters rather than a copy of this one's
        /// counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSBSteal();
        }

        #endregion

    }
}
