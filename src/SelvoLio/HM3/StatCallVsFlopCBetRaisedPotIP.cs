/*
 * Counts how often hero calls a flop continuation bet in pots that pass a strict preflop filter. A
 * hand must show no three-bet or four-bet faced or made and at most two preflop action characters.
 * Each hand is also subject to the flop check rule. Qualifying hands with a fold, call or raise
 * raise the denominator, and calls also raise the numerator. Value reports the ratio of the two.
 * Every other property is a constant.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCallVsFlopCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Hands past every filter that got a recorded response to the flop continuation bet.
        /// </summary>
        int _denominatorValue;
        /// <summary>
        /// The subset of those hands that called; it is always at most the denominator.
        /// </summary>
        int _numeratorValue;

        /////////////////////////////////////////////////////////////////////////
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override void ProcessPlayerHand ( HM3PlayerHand playerhand )
        {
            // Hands that did not face a flop continuation bet are ignored entirely.
            if ( false == playerhand.FacingFlopContinuationBet )
                return;
            // The next five checks each drop a hand on one condition: a three-bet faced, a
            // three-bet made, four-bet faced, four-bet made. Any one of them returning is enough
            // to exclude the hand.
            if ( playerhand.FacingPreFlopThreeBet )
                return;
            if ( playerhand.DidThreeBet )
                return;
            // Hands where hero could three-bet but the whole preflop string is exactly "C" are
            // dropped here. StatCallVsFlopCBetThreeBetPotIP counts those same hands instead.
            if ( playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "C" )
                return;
            if ( playerhand.FacingPreFlopFourBet )
                return;
            if ( playerhand.DidFourBet )
                return;
            // Caps preflop action at two characters: "C" or a two-character string passes, and any
            // longer string is excluded.
            if ( playerhand.PreFlopActionsString.Length > 2 )
                return;
            // A check followed by more recorded flop action removes the hand. A one-character flop
            // string does not.
            if ( playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1 )
                return;

            // Atomic increment so concurrent ProcessPlayerHand calls do not lose counts.
            if ( playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet )
                Interlocked.Increment ( ref _denominatorValue );
            // Only a call continues to the numerator.
            if ( false == playerhand.CalledFlopContinuationBet )
                return;
            Interlocked.Increment ( ref _numeratorValue );
        }

        /////////////////////////////////////////////////////////////////////////
        public override string Header
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "CIP (Raised Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string SearchTerms
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "CIP (Raised Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string UserStatname
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs Flop C-Bet (Raised Pot) IP"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override StatCategories Category
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return StatCategories.vsContinuationBet; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string NumericalSortKey1
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "006.023.035"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string HeaderMouseOverText
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Frequency that Hero Calls a Continuation Bet on the Flop. (Raised Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string MouseOverText
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs Flop C-Bet (Raised Pot) IP"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Value
        {
            // The ratio as a decimal fraction, for example 2 calls out of 5 gives 0.4. If nothing
            // qualified, it returns Decimal.MinValue so there is no division by zero.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return ( _denominatorValue > 0 ) ? ( ( ( Decimal ) _numeratorValue * 1.0M ) / ( Decimal ) _denominatorValue ) : ( Decimal.MinValue ); }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Denominator
        {
            // Sample size for Value, boxed int.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return _denominatorValue; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override StatAggregators Aggregator
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return StatAggregators.Average; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override StatDataTypes DataType
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return StatDataTypes.Percentage; }
        }

        /////////////////////////////////////////////////////////////////////////
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override object Clone ( )
        {
            // Returns a fresh stat with zeroed counters, not a copy of this one's counts.
            return new StatCallVsFlopCBetRaisedPotIP ( );
        }
    }
}
