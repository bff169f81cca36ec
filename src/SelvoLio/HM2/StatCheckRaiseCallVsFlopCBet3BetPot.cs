/*
 * Restricts the check-raise-then-call measurement to three-bet pots. A spot counts only if the
 * player made or faced a preflop three-bet and then check-raised a flop continuation bet.
 * ProcessPlayerHand updates an opportunity counter and a call counter for each qualifying hand.
 * Value turns them into a ratio, and Denominator exposes the sample size. The remaining properties
 * are constant metadata, and Clone starts a new, empty tally.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseCallVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Counts hands that pass the three-bet filter; it is the divisor for Value.
        /// </summary>
        private int _checkRaiseOpportunities = 0;

        /// <summary>
        /// Counts qualifying hands whose action at index 2 of the flop string is 'C'. It is bounded
        /// above by the opportunity count.
        /// </summary>
        private int _checkRaiseCalls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The flop conditions and the length guard match the unrestricted call stat, with the
            // preflop three-bet requirement added. Every hand counted here is therefore also an
            // opportunity in StatCheckRaiseCallVsFlopCBet.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet) && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // The atomic increment keeps counts correct when several threads feed hands into
                // one instance.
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
                return "3B. C/R%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop 3Bet Pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop<br>Continuation Bet<br> 3Bet Pot";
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
                return "14";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet 3Bet Pot";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet 3Bet Pots";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue when no opportunities exist, which avoids a division by
                // zero. For example, 2 calls in 5 opportunities yields 0.4.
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
        /// The clone starts with zero opportunities and zero calls; no counts are copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCheckRaiseCallVsFlopCBet3BetPot();
        }
    }
}
