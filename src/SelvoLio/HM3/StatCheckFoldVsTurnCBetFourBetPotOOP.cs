/*
 * Measures how often a player folds to a turn continuation bet, limited to hands with a pre-flop
 * four-bet or a long pre-flop action string. Each call to ProcessPlayerHand filters one hand,
 * counts a response to the bet in n1 and counts a fold in n2. Value turns the two counters into a
 * fraction, and Denominator returns n1. The remaining members are constant labels and settings.
 * Clone gives a fresh zeroed instance rather than a copy.
 */
using System;
using LeakBuster;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCheckFoldVsTurnCBetFourBetPotOOP : StatBase
    {
        /// <summary>
        /// Number of filtered hands where the player folded to, called or raised the turn
        /// continuation bet.
        /// </summary>
        int n1;
        /// <summary>
        /// Number of those hands that were folds, so it is never above n1.
        /// </summary>
        int n2;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet) return;
            if (!playerhand.CheckTurn) return;
            // The turn action string must have at least two characters.
            if (playerhand.TurnActionsString.Length <= 1) return;

            // This is the inverse of the three-bet and raised-pot stats, which return if any of
            // these three conditions holds. Here the hand is kept only if one of them does: a
            // four-bet was faced or made, or the pre-flop string has three or more characters.
            if (!(playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || (playerhand.PreFlopActionsString.Length > 2))) return;

            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
            {
                // Interlocked increments stay correct when several threads process hands on one
                // instance.
                Interlocked.Increment(ref n1);
            }
            if (playerhand.FoldedToTurnContinuationBet)
                Interlocked.Increment(ref n2);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs Turn CBet 4Bet OOP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FoldvsTurnCBetvs4BetOOP";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs Turn CBet 4Bet OOP";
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
                return "B";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "This is the percentage of opportunities player folded to a Turn continuation bet in a single raised pot in a played out hand";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs Turn CBet 4Bet OOP";
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, n1 = 5 and n2 = 3 yield 0.6m. An empty sample yields
                // decimal.MinValue, which avoids a division by zero.
                if (n1 > 0)
                    return (decimal)n2 * 1.0m / (decimal)n1;
                else
                    return decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The opportunity count is returned boxed as an int.
                return n1;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Counters are not carried over, so the clone begins at zero.
            return new StatCheckFoldVsTurnCBetFourBetPotOOP();
        }


    }
}
