/*
 * ProcessPlayerHand updates an opportunity counter and a fold counter for each hand that faced a
 * flop continuation bet and check-raised it. Value reports folds divided by opportunities,
 * Denominator reports the opportunity count, and the remaining properties are fixed metadata. The
 * opportunity filter is identical to the unrestricted call stat, so both share a denominator over
 * the same hands. A single character cannot be both 'C' and 'F', so the call and fold fractions
 * together never exceed 1.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts the same spots as the unrestricted call stat, but measures how often the flop action
    /// after the check-raise is "F".
    /// </summary>
    public class StatCheckRaiseFoldVsFlopCBet : StatBase
    {
        /// <summary>
        /// Counts hands passing the filter; it is the divisor in Value.
        /// </summary>
        private int _checkRaiseOpportunities = 0;

        /// <summary>
        /// Counts opportunities whose flop action at index 2 is 'F'. It never exceeds the
        /// opportunity count.
        /// </summary>
        private int _checkRaiseFolds = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A flop string of two or fewer characters fails here, so index 2 is always in range
            // below and short hands are not counted at all.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked keeps increments atomic when hands are processed concurrently.
                Interlocked.Increment(ref _checkRaiseOpportunities);
                // Only an "F" right after the check-raise is counted, so later folds in the string are ignored.
                if (playerhand.FlopActionsString[2] == 'F')
                    Interlocked.Increment(ref _checkRaiseFolds);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "C/F%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop Continuation Bet";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The key is returned as text rather than as a number.
                return "11";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop Continuation Bet";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop Continuation Bet";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Yields decimal.MinValue when there are no opportunities, avoiding a division by
                // zero. For example, 4 folds in 16 opportunities gives 0.25.
                if (_checkRaiseOpportunities > 0)
                    return (decimal)_checkRaiseFolds * 1.0m / (decimal)_checkRaiseOpportunities;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _checkRaiseOpportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone begins with zero counts; nothing accumulated here is copied.
            return new StatCheckRaiseFoldVsFlopCBet();
        }
    }
}
