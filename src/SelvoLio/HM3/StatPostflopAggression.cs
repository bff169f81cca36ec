/*
 * Computes a postflop aggression factor: bets plus raises, divided by calls, over every hand a
 * player has processed. ProcessPlayerHand walks the flop, turn and river action strings one
 * character at a time. It adds each 'R', 'B' and 'C' to its own Interlocked counter and ignores
 * all other characters. Value and Denominator then derive the ratio and a matching weight from the
 * three totals, with special handling when there were no calls. Clone returns a new instance with
 * all counters at zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatPostflopAggression : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A street is scanned only when the player saw it and its action string is non-empty.
            // The same switch is repeated for each street, so a change to the counted letters must
            // be made in all three places.
            if (playerhand.SawFlop && playerhand.FlopActionsString.Length > 0)
            {
                foreach (char action in playerhand.FlopActionsString)
                {
                    switch (action)
                    {
                        case 'R':
                            {
                                Interlocked.Increment(ref raises);
                                // Inside a foreach, continue moves on to the next character.
                                // Characters other than R, B and C fall through the switch and are
                                // not counted.
                                continue;
                            }
                        case 'B':
                            {
                                Interlocked.Increment(ref bets);
                                continue;
                            }
                        case 'C':
                            {
                                Interlocked.Increment(ref calls);
                                continue;
                            }
                    }
                }
            }
            if (playerhand.SawTurn && playerhand.TurnActionsString.Length > 0)
            {
                foreach (char action in playerhand.TurnActionsString)
                {
                    switch (action)
                    {
                        case 'R':
                            {
                                Interlocked.Increment(ref raises);
                                continue;
                            }
                        case 'B':
                            {
                                Interlocked.Increment(ref bets);
                                continue;
                            }
                        case 'C':
                            {
                                Interlocked.Increment(ref calls);
                                continue;
                            }
                    }
                }
            }
            // The river test is inverted into an early return, so any code added after the river
            // loop would be skipped for hands without river action.
            if (!playerhand.SawRiver || playerhand.RiverActionsString.Length <= 0)
            {
                return;
            }
            foreach (char action in playerhand.RiverActionsString)
            {
                switch (action)
                {
                    case 'R':
                        {
                            Interlocked.Increment(ref raises);
                            continue;
                        }
                    case 'B':
                        {
                            Interlocked.Increment(ref bets);
                            continue;
                        }
                    case 'C':
                        {
                            Interlocked.Increment(ref calls);
                            continue;
                        }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "AGG";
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
                return "AGG";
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
                return "004";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Bets + Raises / Calls";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "(" + bets.ToString() + "+" + raises.ToString() + ") / " + calls.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (calls != 0)
                {
                    // Dividing by 1.0 forces floating-point division. With 3 bets, 2 raises and 4
                    // calls this returns 1.25, whereas integer division would give 1. This branch
                    // returns a double.
                    return (bets + raises)/1.0/calls;
                }
                if (bets + raises != 0)
                {
                    // With no calls the ratio is undefined, so twice the count of aggressive
                    // actions is returned instead, as an int. Example: 3 bets and 0 raises give 6.
                    return (bets + raises)*2;
                }
                // A hand history with no bets, raises or calls at all yields 0.
                return 0;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Pairs with Value: it returns the call count when there were calls, 1 when there
                // were bets or raises but no calls, and 0 when there was nothing to count.
                if (calls == 0)
                {
                    return bets + raises == 0 ? 0 : 1;
                }
                return calls;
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
                return StatDataTypes.Decimal;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatPostflopAggression();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatPostflopAggression()
        {
        }

        private int bets;

        private int raises;

        private int calls;
    }
}
