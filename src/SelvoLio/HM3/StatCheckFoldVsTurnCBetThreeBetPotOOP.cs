/*
 * Measures how often a player folds to a turn continuation bet in hands with three-bet involvement
 * before the flop. ProcessPlayerHand runs one hand through turn and pre-flop filters, then
 * increments n1 for any response to the bet and n2 for a fold. Value returns n2 divided by n1, and
 * Denominator returns n1. The rest are fixed labels and settings. Clone produces a new instance
 * with empty counters.
 */
using System;
using LeakBuster;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCheckFoldVsTurnCBetThreeBetPotOOP : StatBase
    {
        /// <summary>
        /// Hands that passed the filters and where the player folded to, called or raised the turn
        /// continuation bet.
        /// </summary>
        int n1;
        /// <summary>
        /// The subset of n1 that were folds, never larger than n1.
        /// </summary>
        int n2;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingTurnContinuationBet) return;
            if (!playerhand.CheckTurn) return;
            // The turn action string needs at least two characters.
            if (playerhand.TurnActionsString.Length <= 1) return;

            // Hands with a four-bet either way, or with a pre-flop action string over two
            // characters, are left out.
            if (playerhand.FacingPreFlopFourBet) return;
            if (playerhand.DidFourBet) return;
            if (playerhand.PreFlopActionsString.Length > 2) return;
            // Keeps the hand if the player faced or made a three-bet, or could three-bet and the
            // pre-flop string is exactly "F". This is the exact complement of the raised-pot turn
            // stat's last three checks.
            if (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!(playerhand.CouldThreeBet && playerhand.PreFlopActionsString == "F"))) return;

            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
            {
                // Interlocked allows one instance to be fed hands from several threads without
                // losing counts.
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
                return "Fold vs Turn CBet 3Bet OOP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FoldvsTurnCBetvs3BetOOP";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Fold vs Turn CBet 3Bet OOP";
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
                return "Fold vs Turn CBet 3Bet OOP";
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, 20 opportunities and 15 folds give 0.75m, a fraction rather than a
                // percent. With no opportunities the result is decimal.MinValue.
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
                // Returns n1, boxed as an int.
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
            // The counters are not copied, so the new object starts empty.
            return new StatCheckFoldVsTurnCBetThreeBetPotOOP();
        }


    }
}
