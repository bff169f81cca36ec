/*
 * Counts how often hero calls a flop continuation bet in pots marked by a preflop three-bet, and
 * reports that as a fraction. A hand qualifies if hero faced or made a three-bet, or could
 * three-bet and only called with a preflop string of exactly "C". It must also show no four-bet
 * and no more than two preflop characters, and pass the flop check rule. Responses to the bet feed
 * the denominator and calls feed the numerator. Value divides them, and the remaining properties
 * are fixed text and settings.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCallVsFlopCBetThreeBetPotIP : StatBase
    {
        /// <summary>
        /// Qualifying hands with a fold, call or raise against the flop continuation bet.
        /// </summary>
        int _denominatorValue;
        /// <summary>
        /// Qualifying hands that called; never larger than the denominator.
        /// </summary>
        int _numeratorValue;

        /////////////////////////////////////////////////////////////////////////

        [MethodImpl ( MethodImplOptions.NoInlining )]
        public override void ProcessPlayerHand ( HM3PlayerHand playerhand )
        {
            // Without a flop continuation bet to face, the hand contributes nothing.
            if ( false == playerhand.FacingFlopContinuationBet )
                return;
            // Entry needs one of three conditions: facing a preflop three-bet, making one, or
            // CouldThreeBet with the preflop string exactly "C". Only when all three fail does the
            // hand return.
            if ( false == playerhand.FacingPreFlopThreeBet )
            {
                if ( false == playerhand.DidThreeBet )
                {
                    // With both three-bet flags false, a hand survives only if it could three-bet
                    // and its action string equals "C". For example, "CC" or a false CouldThreeBet
                    // both return here.
                    if ( false == playerhand.CouldThreeBet || playerhand.PreFlopActionsString != "C" )
                        return;
                }
            }
            // Four-bet hands are excluded here, whether hero faced the four-bet or made it.
            if ( playerhand.FacingPreFlopFourBet )
                return;
            if ( playerhand.DidFourBet )
                return;
            // Even after the three-bet test, more than two preflop characters excludes the hand.
            if ( playerhand.PreFlopActionsString.Length > 2 )
                return;
            // A flop check followed by further recorded flop action removes the hand.
            if ( playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1 )
                return;

            // The increment is atomic so hands may be processed in parallel against one instance.
            if ( playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet )
                Interlocked.Increment ( ref _denominatorValue );
            // Only called bets go on to the numerator.
            if ( false == playerhand.CalledFlopContinuationBet )
                return;
            Interlocked.Increment ( ref _numeratorValue );
        }

        /////////////////////////////////////////////////////////////////////////
        public override string Header
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "CIP (3-Bet Pot)"; }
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
            get { return "Call vs Flop C-Bet (3-Bet Pot) IP"; }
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
            get { return "Frequency that Hero Calls a Continuation Bet on the Flop. (3-Bet Pot)"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override string MouseOverText
        {
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return "Call vs Flop C-Bet (3-Bet Pot) IP"; }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Value
        {
            // For example, 1 call out of 4 gives 0.25. When the denominator is zero it returns
            // Decimal.MinValue.
            [MethodImpl ( MethodImplOptions.NoInlining )]
            get { return ( _denominatorValue > 0 ) ? ( ( ( Decimal ) _numeratorValue * 1.0M ) / ( Decimal ) _denominatorValue ) : ( Decimal.MinValue ); }
        }

        /////////////////////////////////////////////////////////////////////////
        public override object Denominator
        {
            // Boxed int count of hands behind Value.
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
            // The clone starts empty, with both counters at zero.
            return new StatCallVsFlopCBetThreeBetPotIP ( );
        }
    }
}
