/*
 * Applies the flop check-raise ratio to pots where the player made or faced a preflop three-bet.
 * ProcessPlayerHand filters each hand and increments a qualifying-hand counter, plus a second
 * counter when the flop action string begins with StringTable entry 149450. Value turns the two
 * counters into a fraction, and Denominator reports how many hands qualified. The other properties
 * return fixed category, aggregation and type settings and StringTable text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseRaiseVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand; it is the divisor in Value.
        /// </summary>
        private int _playercbets;
        /// <summary>
        /// Incremented only inside the same branch as _playercbets, so it never exceeds it.
        /// </summary>
        private int _playercbetcheckraise;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Either three-bet flag is enough; the parentheses stop that OR from absorbing the
            // other ANDed conditions, so the continuation-bet, check-raise and length tests still
            // all apply.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet) &&
                playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked makes each increment atomic when several callers share an instance.
                Interlocked.Increment(ref _playercbets);
                if (playerhand.FlopActionsString.StartsWith(StringTable.Get(149450)))
                {
                    Interlocked.Increment(ref _playercbetcheckraise);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with both counters at zero; nothing accumulated so far is copied.
            return new StatCheckRaiseRaiseVsFlopCBet3BetPot();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149682); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149740); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149892); }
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
            get { return StringTable.Get(146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149982); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150064); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example 2 matching of 8 qualifying hands gives 0.25; zero qualifying hands
                // returns decimal.MinValue rather than dividing by zero.
                return (_playercbets > 0)
                    ? ((decimal) _playercbetcheckraise*1.0m)/_playercbets
                    : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _playercbets; }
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
    }
}
