/*
 * Measures how often a check-raise against a flop continuation bet in a three-bet pot is followed
 * by a fold as the next flop action. ProcessPlayerHand increments an opportunity counter for each
 * qualifying hand and a fold counter when index 2 of the flop string is 'F'. Value divides the
 * two, and Denominator exposes the opportunity count. The remaining members are constant metadata,
 * and Clone returns an empty instance. The filter matches the three-bet call stat exactly, so the
 * two stats count the same hands.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseFoldVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Counts hands accepted by the three-bet filter; it is the divisor for Value.
        /// </summary>
        private int _checkRaiseOpportunities = 0;

        /// <summary>
        /// Counts accepted hands with 'F' at index 2 of the flop actions.
        /// </summary>
        private int _checkRaiseFolds = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The condition requires a preflop three-bet made or faced, a flop continuation bet
            // met with a check-raise, and at least three flop characters so that index 2 is valid.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet) && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // The atomic increment keeps the count correct when threads share this instance.
                Interlocked.Increment(ref _checkRaiseOpportunities);
                // A fold is detected only from the third character of the flop action string.
                if (playerhand.FlopActionsString[2] == 'F')
                    Interlocked.Increment(ref _checkRaiseFolds);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3B. C/F%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop 3Bet Pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop<br>Continuation Bet<br> 3Bet Pot";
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
                return "14";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop Continuation Bet 3Bet Pot";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Fold vs Flop Continuation Bet 3Bet Pots";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With zero opportunities it returns decimal.MinValue rather than dividing. For
                // example, 3 folds in 6 opportunities gives 0.5.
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
            // Returns an instance whose counters start at zero; counts are not carried over.
            return new StatCheckRaiseFoldVsFlopCBet3BetPot();
        }
    }
}
