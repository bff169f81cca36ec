/*
 * Computes the share of seen postflop streets on which the player took an aggressive action. It
 * uses the same filter as StatFreeplayAggression: only hands with no recorded first raiser or
 * first three-bettor position count. Each street the player saw adds one to totalActions. It also
 * adds one to aggressiveActions if that street's action string contains any 'R' or 'B'. Value
 * divides the two counts, and Denominator exposes the street count for averaging.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFreeplayAggressionPercentage : StatBase
    {
        private int totalActions;

        private int aggressiveActions;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FirstRaiserPositionType != (short)PositionType.NoPositionType || playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
                return;
            // Counting is per street, not per action. A flop of "CR" and a turn of "C" with no
            // river give two streets and one aggressive street, so Value is 0.5.
            if (playerhand.SawFlop)
            {
                Interlocked.Increment(ref totalActions);
                // Several bets or raises on one street still add only one aggressive action.
                if (playerhand.FlopActionsString.Contains("R") || playerhand.FlopActionsString.Contains("B"))
                {
                    Interlocked.Increment(ref aggressiveActions);
                }
            }
            if (playerhand.SawTurn)
            {
                Interlocked.Increment(ref totalActions);
                if (playerhand.TurnActionsString.Contains("R") || playerhand.TurnActionsString.Contains("B"))
                {
                    Interlocked.Increment(ref aggressiveActions);
                }
            }
            if (!playerhand.SawRiver)
                return;
            Interlocked.Increment(ref totalActions);
            // The river is counted in totalActions before this check, so a passive river lowers
            // the percentage.
            if (!playerhand.RiverActionsString.Contains("R") && !playerhand.RiverActionsString.Contains("B"))
                return;
            Interlocked.Increment(ref aggressiveActions);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Agr%";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This returns the same search term as StatFreeplayAggression.
                return "FreeplayAggression";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Aggression Post-Flop %";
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
                return "G300p";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Aggression Percentage Post-Flop";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "PostFlop Actions Enacted: " + totalActions + "     Agressive Actions: " + aggressiveActions;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When no postflop street was seen, decimal.MinValue stands in for the ratio.
                // Otherwise the result is a decimal fraction between 0 and 1.
                return totalActions <= 0 ? decimal.MinValue : (decimal)aggressiveActions * 1.0m / (decimal)totalActions;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return totalActions;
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
            // The clone starts with both counters at zero.
            return new StatFreeplayAggressionPercentage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFreeplayAggressionPercentage()
        {
        }
    }
}
