/*
 * Measures how often a player who checked the flop in a four-bet pot raised the continuation bet
 * that followed. ProcessPlayerHand counts each qualifying hand in which the player folded, called
 * or raised, and separately counts the raises. Hands flagged as having no room for a second flop
 * raise are left out of both counts. Value gives raises over responses, and Denominator returns
 * the response count.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseVsFlopCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Responses to the continuation bet (fold, call or raise) in qualifying hands, excluding
        /// stack-limited ones.
        /// </summary>
        private int _playercbets;
        /// <summary>
        /// Raises of the continuation bet in qualifying, non-stack-limited hands.
        /// </summary>
        private int _playercbetraises;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The pot counts as four-bet if either four-bet flag is set or the preflop action
            // string exceeds two characters; the player must also have checked the flop, faced the
            // bet, and have at least two flop action characters.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1
                &&
                (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2))
            {
                // A qualifying hand with none of these three responses passes the outer filter but
                // adds to neither counter.
                if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet ||
                    playerhand.RaisedFlopContinuationBet)
                {
                    // Hands where stack sizes prevent a second raise are excluded, since raising
                    // was not a meaningful option there.
                    if (!playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                    {
                        Interlocked.Increment(ref _playercbets);
                    }
                }
                // A raise is counted only when the same hand is also counted in the denominator.
                if (playerhand.RaisedFlopContinuationBet && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                {
                    Interlocked.Increment(ref _playercbetraises);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with counters at zero; counts are not carried over.
            return new StatCheckRaiseVsFlopCBetFourBetPotOOP();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151102); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151168); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151292); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(134196); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151376); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(151292); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // E.g. 10 responses with 2 stack-limited leave 8 counted; 3 raises among them give
                // 3 / 8 = 0.375. With no counted responses it returns decimal.MinValue instead of
                // dividing by zero.
                return (_playercbets > 0) ? (((decimal)_playercbetraises * 1.0m) / _playercbets) : decimal.MinValue;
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
