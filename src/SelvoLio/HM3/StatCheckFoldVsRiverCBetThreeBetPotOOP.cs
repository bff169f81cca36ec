/*
 * Measures how often a player folds to a river continuation bet, counting only hands that pass a
 * set of pre-flop filters. ProcessPlayerHand is called once per hand and can raise two counters:
 * n1 for each qualifying response to the bet and n2 for each qualifying fold. Value divides n2 by
 * n1, and Denominator exposes n1. The other properties return fixed labels and settings. The two
 * counters are the only state, and Clone starts a new instance at zero rather than copying them.
 */
using System;
using LeakBuster;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCheckFoldVsRiverCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Opportunity count: filtered hands where the player folded to, called or raised the river
        /// continuation bet.
        /// </summary>
        int n1;
        /// <summary>
        /// Fold count. It rises only on hands that also raise n1, so n2 never exceeds n1.
        /// </summary>
        int n2;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingRiverContinuationBet) return;
            if (!playerhand.CheckRiver) return;
            // A river action string of zero or one character is skipped, so at least two
            // characters are required.
            if (playerhand.RiverActionsString.Length <= 1) return;

            if (playerhand.FacingPreFlopFourBet) return;
            if (playerhand.DidFourBet) return;
            if (playerhand.PreFlopActionsString.Length > 2) return;
            // The hand passes when the player faced or made a pre-flop three-bet, or could
            // three-bet and the pre-flop string is exactly "F". For example, CouldThreeBet set,
            // string "F" and no three-bet flags still counts.
            if (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "F"))) return;

            if (playerhand.FoldedToRiverContinuationBet || playerhand.CalledRiverContinuationBet || playerhand.RaisedRiverContinuationBet)
            {
                // Interlocked keeps the counts exact if several threads feed hands to the same
                // instance.
                Interlocked.Increment(ref n1);
            }
            if (playerhand.FoldedToRiverContinuationBet)
                Interlocked.Increment(ref n2);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs River CBet 3Bet OOP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FoldvsRiverCBetvs3BetOOP";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs River CBet 3Bet OOP";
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
                return "This is the percentage of opportunities player folded to a River continuation bet in a single raised pot in a played out hand";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs River CBet 3Bet OOP";
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns a fraction, not a percent: n1 = 8 and n2 = 2 give 0.25m. With no
                // opportunities it returns decimal.MinValue instead of dividing by zero.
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
                // Returns the raw opportunity count n1, boxed as an int.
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
            // The new object starts with both counters at zero, and the counts gathered so far
            // stay with this instance.
            return new StatCheckFoldVsRiverCBetThreeBetPotOOP();
        }


    }
}
