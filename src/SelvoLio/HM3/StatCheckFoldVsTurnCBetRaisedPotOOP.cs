/*
 * Measures how often a player folds to a turn continuation bet in hands with no pre-flop three-bet
 * or four-bet activity. ProcessPlayerHand applies turn filters and then pre-flop exclusions, adds
 * each response to the bet to n1 and each fold to n2. Value reports n2 over n1, and Denominator
 * reports n1. The other properties return constant text and settings. Clone makes a zeroed
 * instance rather than copying the counters.
 */
using System;
using LeakBuster;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCheckFoldVsTurnCBetRaisedPotOOP : StatBase
    {
        /// <summary>
        /// Count of filtered hands where the player folded to, called or raised the turn
        /// continuation bet.
        /// </summary>
        int n1;
        /// <summary>
        /// Count of those hands that were folds, so it is bounded by n1.
        /// </summary>
        int n2;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet) return;
            if (!playerhand.CheckTurn) return;
            // A turn action string shorter than two characters is rejected.
            if (playerhand.TurnActionsString.Length <= 1) return;

            if (playerhand.FacingPreFlopFourBet) return;
            if (playerhand.DidFourBet) return;
            if (playerhand.PreFlopActionsString.Length > 2) return;
            if (playerhand.FacingPreFlopThreeBet) return;
            if (playerhand.DidThreeBet) return;
            if (playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "F") return;

            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
            {
                // Interlocked keeps the tally exact under concurrent calls.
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
                return "Fold vs Turn CBet Raised OOP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FoldvsTurnCBetRaisedPotOOP";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs Turn CBet Raised OOP";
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
                return "Fold vs Turn CBet Raised OOP";
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With 10 opportunities and 4 folds the result is 0.4m. With zero opportunities it
                // is decimal.MinValue rather than a division by zero.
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
                // Exposes n1, boxed as an int.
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
            // The clone does not inherit n1 or n2.
            return new StatCheckFoldVsTurnCBetRaisedPotOOP();
        }


    }
}
