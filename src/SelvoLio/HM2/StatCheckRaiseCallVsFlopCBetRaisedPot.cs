/*
 * Measures check-raise-then-call behaviour on the flop in raised pots that never reached a
 * three-bet or four-bet. ProcessPlayerHand applies a compound filter to each hand: a preflop raise
 * context, a flop continuation bet met with a check-raise, a long enough flop string, and no
 * three-bet or four-bet flags. It then bumps an opportunity counter and, when the next flop action
 * is 'C', a call counter. Value divides the two, and Denominator returns the opportunity count.
 * The other members supply constant metadata, and Clone resets the tally.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseCallVsFlopCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Counts hands that pass the raised-pot filter; it is the divisor for Value.
        /// </summary>
        private int _checkRaiseOpportunities = 0;

        /// <summary>
        /// Counts qualifying hands whose flop action at index 2 is 'C'.
        /// </summary>
        private int _checkRaiseCalls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any one of four preflop tests is enough to qualify: the player raised preflop, faced
            // a raiser, faced a raiser plus callers, or has a preflop action string longer than
            // one character. The second line then rejects every hand with any three-bet or
            // four-bet flag. As a result, hands counted here never appear in the three-bet or
            // four-bet stats. For example, a hand that faced a raiser with no three-bet passes,
            // while the same hand with FacingPreflopThreeBet set fails.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidPFR || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers || playerhand.PreflopActionsString.Length > 1) && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2 && !playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet && !playerhand.DidFourBet && !playerhand.FacingPreflopFourBet)
            {
                // The atomic increment protects the count when threads share this instance.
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
                return "RP. C/R%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Raised Pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop<br>Continuation Bet<br>Raised Pot";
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
                // The sort key is returned as text.
                return "16";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet Raised Pot";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet Raised Pots";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue with zero opportunities instead of dividing. For
                // example, 6 calls in 10 opportunities gives 0.6.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Creates an instance with both counters at zero; no state is copied.
            return new StatCheckRaiseCallVsFlopCBetRaisedPot();
        }
    }
}
