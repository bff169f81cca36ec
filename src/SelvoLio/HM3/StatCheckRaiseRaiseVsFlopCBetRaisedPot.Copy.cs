/*
 * Applies the flop check-raise ratio to single-raised pots: the preflop had a raise but neither a
 * three-bet nor a four-bet involving the player. ProcessPlayerHand filters each hand and
 * increments a hand counter, plus a match counter when the flop action string begins with
 * StringTable entry 149450. Value divides the two, and Denominator returns the hand count. Because
 * any three-bet or four-bet flag rejects a hand, no hand counted here is counted by the three-bet
 * or four-bet variants.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseRaiseVsFlopCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Hands that passed the raised-pot filter; it is the divisor in Value.
        /// </summary>
        private int _playercbets;
        /// <summary>
        /// Incremented only within the same branch as _playercbets, so it never exceeds it.
        /// </summary>
        private int _playercbetcheckraise;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A raised pot is recognised by any one of four tests: the player raised preflop, the
            // action facing the player was a raiser with or without callers, or the preflop action
            // string is longer than one character. The final negated group then drops hands where
            // the player made or faced a three-bet or four-bet, whatever the first group said.
            if (
                playerhand.FacingFlopContinuationBet && (playerhand.DidPfr || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser
                                                         || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers ||
                                                         playerhand.PreFlopActionsString.Length > 1) &&
                playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2 &&
                !(playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet || playerhand.DidFourBet ||
                  playerhand.FacingPreFlopFourBet))
            {
                // Interlocked keeps the count exact when several threads feed hands to one
                // instance.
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
            // Returns a new instance with zeroed counters rather than a copy of the counts.
            return new StatCheckRaiseRaiseVsFlopCBetRaisedPot();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150638); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150686); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(150842); }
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
            get { return StringTable.Get(150930); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151002); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // E.g. 5 matching of 20 qualifying hands gives 0.25; zero qualifying hands yields
                // decimal.MinValue instead of a division by zero.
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
