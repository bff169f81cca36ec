/*
 * Measures how often a player who check-raised the flop against a continuation bet then calls on
 * the next flop action, as a share of all such check-raise spots. ProcessPlayerHand receives one
 * hand at a time and updates two counters. Value divides those counters, and Denominator reports
 * the sample size. The other properties return fixed labels, a category, a sort key and a data
 * type. The counters are the only state and persist across calls, so the figures grow with every
 * processed hand until Clone supplies a fresh instance.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseCallVsFlopCBet : StatBase
    {
        /// <summary>
        /// Counts hands that pass every filter in ProcessPlayerHand. It is the divisor in Value and
        /// the number Denominator returns.
        /// </summary>
        private int _checkRaiseOpportunities = 0;

        /// <summary>
        /// Counts opportunities whose flop action at index 2 is 'C'. It is only incremented inside
        /// the same branch as the opportunity count, so it can never exceed
        /// _checkRaiseOpportunities.
        /// </summary>
        private int _checkRaiseCalls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The length check keeps index 2 in range. A hand whose flop string has two or fewer
            // characters is skipped entirely and is not counted as an opportunity.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked makes each increment atomic, so hands processed on several threads
                // into one instance do not lose counts.
                Interlocked.Increment(ref _checkRaiseOpportunities);
                // The test looks at the flop action that follows the check-raise.
                if (playerhand.FlopActionsString[2] == 'C')
                    Interlocked.Increment(ref _checkRaiseCalls);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "C/R%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet";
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
                return "9";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no opportunities it returns decimal.MinValue instead of dividing by zero.
                // Otherwise it returns a fraction between 0 and 1; for example, 3 calls out of 12
                // opportunities gives 0.25.
                if (_checkRaiseOpportunities > 0)
                    return (decimal)_checkRaiseCalls * 1.0m / (decimal)_checkRaiseOpportunities;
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

        /// <summary>
        /// Returns a new instance with both counters at zero, so accumulated counts are not carried
        /// over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseCallVsFlopCBet();
        }
    }
}
