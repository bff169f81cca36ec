/*
 * Measures postflop aggression in hands where neither a first raiser nor a first three-bettor
 * position is recorded. For each street the player saw, each 'B', 'C' or 'R' in that street's
 * action string adds to the bet, call or raise counter, and other characters are skipped. Value
 * divides bets plus raises by calls. Denominator applies the same three cases, so each reading
 * pairs with a matching weight under the Average aggregator. actionsTotal is a scratch field that
 * both getters rebuild from the counters on every read.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFreeplayAggression : StatBase
    {
        private int numberBets;

        private int numberRaises;

        private int numberCalls;

        private int actionsTotal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The enum values are cast to short to match the property types, and the hand is
            // skipped unless both equal NoPositionType.
            if (playerhand.FirstRaiserPositionType != (short)PositionType.NoPositionType || playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
                return;
            string actions;
            int i;
            if (playerhand.SawFlop)
            {
                actions = playerhand.FlopActionsString;
                // Inside the switch, 'B' and 'C' use continue to go straight to the next
                // character. 'R' uses break to leave the switch and reach the raise increment
                // below it. The default case skips every other character.
                for (i = 0; i < actions.Length; i++)
                {
                    char action = actions[i];
                    switch (action)
                    {
                        case 'B':
                            Interlocked.Increment(ref numberBets);
                            continue;
                        case 'C':
                            Interlocked.Increment(ref numberCalls);
                            continue;
                        case 'R':
                            break;
                        default:
                            continue;
                    }
                    Interlocked.Increment(ref numberRaises);
                }
            }
            if (playerhand.SawTurn)
            {
                actions = playerhand.TurnActionsString;
                // The turn loop increments inside the switch instead, with the same effect as the
                // flop and river loops: one count per matching character.
                for (i = 0; i < actions.Length; i++)
                {
                    switch (actions[i])
                    {
                        case 'B':
                            Interlocked.Increment(ref numberBets);
                            break;
                        case 'C':
                            Interlocked.Increment(ref numberCalls);
                            break;
                        case 'R':
                            Interlocked.Increment(ref numberRaises);
                            break;
                    }
                }
            }
            // The river counts only if the player saw it, and the flop and turn counts above stay
            // in place either way.
            if (!playerhand.SawRiver)
                return;
            actions = playerhand.RiverActionsString;
            for (i = 0; i < actions.Length; i++)
            {
                char action = actions[i];
                switch (action)
                {
                    case 'B':
                        Interlocked.Increment(ref numberBets);
                        continue;
                    case 'C':
                        Interlocked.Increment(ref numberCalls);
                        continue;
                    case 'R':
                        break;
                    default:
                        continue;
                }
                Interlocked.Increment(ref numberRaises);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Aggression";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FreeplayAggression";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Aggression Post-Flop";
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
                return "G300";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Aggression Post-Flop";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Bets: " + numberBets + "     Raises: " + numberRaises + "     Calls: " + numberCalls;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The total is reset and rebuilt from the current bet and raise counts on each
                // read, so it reflects the latest counters.
                Interlocked.Exchange(ref actionsTotal, 0);
                Interlocked.Add(ref actionsTotal, numberBets);
                Interlocked.Add(ref actionsTotal, numberRaises);
                if (numberCalls != 0)
                {
                    // Three bets, one raise and two calls give 4 / 2 = 2.0. This branch returns a
                    // boxed double, while the two branches below return boxed ints.
                    return (double)actionsTotal / 1.0 / (double)numberCalls;
                }
                if (actionsTotal != 0)
                {
                    // With no calls, the aggression is reported as twice the aggressive actions,
                    // so four bets and raises give 8. Denominator returns 1 in this case.
                    return actionsTotal * 2;
                }
                // No bets, raises or calls yields 0, and Denominator also returns 0 here.
                return 0;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This repeats Value's rebuild of the total so that the same three cases apply:
                // calls when there are any, 1 when there are only aggressive actions, otherwise 0.
                Interlocked.Exchange(ref actionsTotal, 0);
                Interlocked.Add(ref actionsTotal, numberBets);
                Interlocked.Add(ref actionsTotal, numberRaises);
                if (numberCalls == 0)
                {
                    if (actionsTotal != 0)
                        return 1;
                    return 0;
                }
                return numberCalls;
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
            return new StatFreeplayAggression();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFreeplayAggression()
        {
        }
    }
}
