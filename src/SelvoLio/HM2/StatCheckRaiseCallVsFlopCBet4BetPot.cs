/*
 * Applies the check-raise-then-call measurement to four-bet pots. A hand qualifies when the player
 * made or faced a preflop four-bet, faced a flop continuation bet, and check-raised it.
 * ProcessPlayerHand increments an opportunity counter and, on a call, a call counter. Value
 * reports the ratio of the two, and Denominator reports the opportunity count. Everything else
 * returns fixed display metadata, and Clone yields an instance with empty counters.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCheckRaiseCallVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Counts hands accepted by the four-bet filter; it is the divisor in Value.
        /// </summary>
        private int _checkRaiseOpportunities = 0;

        /// <summary>
        /// Counts accepted hands whose flop actions continue with "C" from index 2 onward. It never
        /// exceeds the opportunity count.
        /// </summary>
        private int _checkRaiseCalls = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Neither this stat nor the three-bet variant excludes the other's flags. A hand
            // flagged for both a three-bet and a four-bet is therefore counted in both stats.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreflopFourBet) && playerhand.CheckRaiseFlop
                && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked keeps increments atomic under concurrent processing.
                Interlocked.Increment(ref _checkRaiseOpportunities);
                // Only a "C" as the third flop action (after the check and the raise) counts as a call.
                if (playerhand.FlopActionsString.Substring(2).StartsWith("C"))
                    Interlocked.Increment(ref _checkRaiseCalls);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "4B. C/R%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop 4Bet Pot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop<br>Continuation Bet<br> 4Bet Pot";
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
                return "Check/Call vs Flop Continuation Bet 4Bet Pot";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check/Call vs Flop Continuation Bet 4Bet Pots";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When no opportunities exist it yields decimal.MinValue rather than dividing. For
                // example, 1 call out of 4 opportunities gives 0.25.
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
            // The returned object has fresh zero counters, not a copy of this one's counts.
            return new StatCheckRaiseCallVsFlopCBet4BetPot();
        }
    }
}
