/*
 * Counts how often hero calls a river continuation bet in pots with a preflop four-bet or a long
 * preflop action string, and reports the ratio. ProcessPlayerHand applies the same gates as the
 * flop four-bet version, using the river flags and the river action string. Each qualifying hand
 * with a fold, call or raise adds to the denominator, and calls also add to the numerator. Value
 * divides the two. Every other property returns a constant.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCallVsRiverCBetFourBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands that got a fold, call or raise against the river continuation bet.
        /// </summary>
        int _denominatorValue;
        /// <summary>
        /// Those of them that called. A call bumps both fields, so this stays at or below the
        /// denominator.
        /// </summary>
        int _numeratorValue;

        /////////////////////////////////////////////////////////////////////////
        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override void ProcessPlayerHand ( HM3PlayerHand playerhand )
        {
            // Hands that never faced a river continuation bet are ignored.
            if ( false == playerhand.FacingRiverContinuationBet )
                return;
            // The hand stays if hero faced a preflop four-bet, made one, or has more than two
            // preflop action characters. It is dropped only when all three fail, for example a
            // two-character string with neither four-bet flag set.
            if ( false == playerhand.FacingPreFlopFourBet )
            {
                if ( false == playerhand.DidFourBet )
                {
                    if ( playerhand.PreFlopActionsString.Length <= 2 )
                        return;
                }
            }
            // Hero checking the river and then having more recorded river actions removes the
            // hand. A single recorded action does not.
            if ( playerhand.CheckRiver && playerhand.RiverActionsString.Length > 1 )
                return;
            // Atomic increment, so concurrent processing does not lose counts. A hand with none of
            // the three response flags adds nothing.
            if ( playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet )
                Interlocked.Increment ( ref _denominatorValue );
            // Only a call reaches the numerator; folds and raises end here.
            if ( false == playerhand.CalledRiverContinuationBet )
                return;
            Interlocked.Increment ( ref _numeratorValue );
        }

        /////////////////////////////////////////////////////////////////////////
        public override string Header
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "CIR (4-Bet Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string SearchTerms
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "CIR (4-Bet Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string UserStatname
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs River C-Bet (4-Bet Pot) IP"; }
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
            get { return "Frequency that Hero Calls a Continuation Bet on the River. (4-Bet Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string MouseOverText
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs River C-Bet (4-Bet Pot) IP"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Value
        {
            // A fraction in 0..1, for example 3 of 6 gives 0.5. With no qualifying hands it
            // returns Decimal.MinValue to avoid dividing by zero.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return ( _denominatorValue > 0 ) ? ( ( ( Decimal ) _numeratorValue * 1.0M ) / ( Decimal ) _denominatorValue ) : ( Decimal.MinValue ); }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Denominator
        {
            // The sample size, returned boxed as an int.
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
            // A new instance with zero counts; the current totals are not carried over.
            return new StatCallVsRiverCBetFourBetPotIP ( );
        }
    }
}
