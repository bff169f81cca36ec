/*
 * Measures the share of postflop streets on which a player acted aggressively. Each of the flop,
 * turn and river counts as one street when the player saw it and its action string is non-empty.
 * That street also counts as aggressive if its actions contain a 'B' or an 'R'. Both counters use
 * Interlocked for concurrent calls. Value divides them, and Clone returns a fresh instance at
 * zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatPostflopAggressionPercentage : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.SawFlop && playerhand.FlopActionsString.Length > 0)
            {
                Interlocked.Increment(ref streetsSeen);
                // A street counts once however many bets or raises it holds, so "BRC" adds one
                // aggressive street, not two.
                if (playerhand.FlopActionsString.Contains("B") || playerhand.FlopActionsString.Contains("R"))
                {
                    Interlocked.Increment(ref aggressiveStreets);
                }
            }
            if (playerhand.SawTurn && playerhand.TurnActionsString.Length > 0)
            {
                Interlocked.Increment(ref streetsSeen);
                if (playerhand.TurnActionsString.Contains("B") || playerhand.TurnActionsString.Contains("R"))
                {
                    Interlocked.Increment(ref aggressiveStreets);
                }
            }
            // The river check is written as an early return, so code added below would not run for
            // hands that did not reach the river with an action.
            if (!playerhand.SawRiver || playerhand.RiverActionsString.Length <= 0)
            {
                return;
            }
            Interlocked.Increment(ref streetsSeen);
            // This is the same test used for the flop and turn, negated: return unless the river
            // actions contain a B or an R.
            if (!playerhand.RiverActionsString.Contains("B") && !playerhand.RiverActionsString.Contains("R"))
            {
                return;
            }
            Interlocked.Increment(ref aggressiveStreets);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Postflop Aggr%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Agg";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Aggr%";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Aggression;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "002";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Odds of Postflop, Player Taking a Pot Sized Aggressive Action (Bet, 3Bet, 4Bet, etc)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Streets: " + streetsSeen.ToString() + ", Aggressive: " + aggressiveStreets.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: a flop of "C", a turn of "B" and no river seen give 2 streets and 1
                // aggressive street, so 0.5. With no streets counted, the result is
                // decimal.MinValue instead of a division by zero.
                return (streetsSeen > 0) ? (aggressiveStreets * 1.0m) / streetsSeen : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The divisor used in Value is the street count, not the number of hands.
                return streetsSeen;
            }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatPostflopAggressionPercentage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatPostflopAggressionPercentage()
        {
        }

        /// <summary>
        /// Counts streets, not hands, so one hand can add up to three.
        /// </summary>
        private int streetsSeen;

        private int aggressiveStreets;
    }
}
