/*
 * Computes a postflop aggression factor from counts of bets, raises and calls. ProcessPlayerHand
 * considers only hands with no preflop first raiser and a zero first three-bet position. For each
 * street the player saw, it tallies the B, C and R characters in that street's action string.
 * Value and Denominator each rebuild aggressiveActions from bets plus raises before using it, so
 * their results follow the counters as they stand when read.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatFreeplayAggression : StatBase
    {
        /// <summary>
        /// The bet, raise and call counters are only incremented through Interlocked, so parallel
        /// ProcessPlayerHand calls do not lose counts.
        /// </summary>
        private int bets;
        private int raises;
        private int calls;
        /// <summary>
        /// Scratch sum of bets and raises, recomputed on each read of Value or Denominator and
        /// never touched by ProcessPlayerHand.
        /// </summary>
        private int aggressiveActions;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Any hand with a recorded first raiser is skipped before the streets are examined,
            // and below only hands whose FirstThreeBetPositionType is zero are tallied.
            if (playerhand.FirstRaiserPositionType != PositionType.NoPositionType)
            {
                return;
            }
            if (playerhand.FirstThreeBetPositionType == 0)
            {
                string actions;
                int i;
                // Each street is read only when its matching Saw flag is set; any character other
                // than B, C and R falls through the switch uncounted.
                if (playerhand.SawFlop)
                {
                    actions = playerhand.FlopActionsString;
                    for (i = 0; i < actions.Length; i++)
                    {
                        switch (actions[i])
                        {
                            case 'B':
                                Interlocked.Increment(ref this.bets);
                                break;

                            case 'C':
                                Interlocked.Increment(ref this.calls);
                                break;

                            case 'R':
                                Interlocked.Increment(ref this.raises);
                                break;
                        }
                    }
                }
                // The turn and river blocks repeat the flop tally, so a player who saw all three
                // streets contributes action characters from each of them.
                if (playerhand.SawTurn)
                {
                    actions = playerhand.TurnActionsString;
                    for (i = 0; i < actions.Length; i++)
                    {
                        switch (actions[i])
                        {
                            case 'B':
                                Interlocked.Increment(ref this.bets);
                                break;

                            case 'C':
                                Interlocked.Increment(ref this.calls);
                                break;

                            case 'R':
                                Interlocked.Increment(ref this.raises);
                                break;
                        }
                    }
                }
                if (playerhand.SawRiver)
                {
                    actions = playerhand.RiverActionsString;
                    for (i = 0; i < actions.Length; i++)
                    {
                        switch (actions[i])
                        {
                            case 'B':
                                Interlocked.Increment(ref this.bets);
                                break;

                            case 'C':
                                Interlocked.Increment(ref this.calls);
                                break;

                            case 'R':
                                Interlocked.Increment(ref this.raises);
                                break;
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFreeplayAggression()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFreeplayAggression();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244718);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245002);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (((EncodedStrings.Table.Get(245146) + this.bets) + EncodedStrings.Table.Get(245174) + this.raises + EncodedStrings.Table.Get(245210) + this.calls));
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244992);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same rebuild as in Value: zeroed first, then bets and raises added.
                Interlocked.Exchange(ref this.aggressiveActions, 0);
                Interlocked.Add(ref this.aggressiveActions, this.bets);
                Interlocked.Add(ref this.aggressiveActions, this.raises);
                // Calls when there are any, otherwise 1 when there was any bet or raise, else 0;
                // with 4 aggressive actions and no calls this gives 1 while Value gives 8.
                return ((this.calls != 0) ? this.calls : ((this.aggressiveActions != 0) ? 1 : 0));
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

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Aggression;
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

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244746);
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Interlocked.Exchange(ref this.aggressiveActions, 0);
                Interlocked.Add(ref this.aggressiveActions, this.bets);
                Interlocked.Add(ref this.aggressiveActions, this.raises);
                if (this.calls != 0)
                {
                    // For example, 3 bets, 1 raise and 2 calls give 4 / 2 = 2.0.
                    return Convert.ToDouble((double) ((double) this.aggressiveActions)) / this.calls;
                }
                if (this.aggressiveActions != 0)
                {
                    // With no calls the factor is twice the aggressive count, so 3 aggressive
                    // actions give 6; this branch and the final 0 return a boxed int rather than a
                    // double.
                    return (this.aggressiveActions * 2);
                }
                return 0;
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244886);
            }
        }
    }
}
