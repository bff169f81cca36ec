/*
 * Applies the flop check-raise ratio to pots where the player made or faced a preflop four-bet.
 * Each hand passed to ProcessPlayerHand that qualifies raises a hand counter, and also a match
 * counter when its flop action string begins with StringTable entry 149450. Value divides the
 * match count by the hand count, and Denominator exposes that hand count. The other members supply
 * fixed classification settings and StringTable text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseRaiseVsFlopCBet4BetPot : StatBase
    {
        /// <summary>
        /// Hands that passed the four-bet filter in ProcessPlayerHand; it is the divisor in Value.
        /// </summary>
        private int _playercbets;
        /// <summary>
        /// Raised only inside the branch that raised _playercbets, so it stays less than or equal
        /// to it.
        /// </summary>
        private int _playercbetcheckraise;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Either four-bet flag qualifies the hand; the continuation-bet, check-raise and
            // at-least-three-character tests must all hold as well.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet) &&
                playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked keeps concurrent increments from being lost.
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
            // Fresh instance with counters at zero; counts are not copied.
            return new StatCheckRaiseRaiseVsFlopCBet4BetPot();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150160); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150218); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150370); }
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
            // Uses sort key entry 146706, the same as the three-bet and raised-pot variants.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150460); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150542); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // E.g. 1 matching of 4 qualifying hands gives 0.25; with no qualifying hands
                // decimal.MinValue is returned instead of dividing by zero.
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
