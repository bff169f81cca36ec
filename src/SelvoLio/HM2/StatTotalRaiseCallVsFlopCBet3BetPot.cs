/*
 * Applies the raise-versus-flop-continuation-bet count to 3-bet pots only. A hand qualifies when
 * the player made a three-bet or faced a preflop three-bet. The branch structure and prefix tests
 * follow the unrestricted version, and Value and Denominator give the same raise-call-over-raise
 * ratio. The pot filter is written into both branches instead of as one early return, because the
 * else branch runs whenever any part of the first condition fails.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseCallVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Raises against a flop continuation bet in qualifying pots. It is the ratio divisor.
        /// </summary>
        private int raiseCount;
        /// <summary>
        /// Raises in qualifying pots whose action string matched the branch prefix. It never
        /// exceeds raiseCount.
        /// </summary>
        private int raiseCallCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All four conditions must hold, including at least three flop actions. If any one
            // fails, for example in a non-3-bet pot, control goes to the else branch.
            if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet) && (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2))
            {
                Interlocked.Increment(ref this.raiseCount);
                // Check-raises that miss this prefix stay in raiseCount only.
                if (!playerhand.FlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146192)))
                    return;
                Interlocked.Increment(ref this.raiseCallCount);
            }
            else
            {
                // Because the else branch also catches hands that failed the facing or 3-bet tests
                // above, it repeats them. By operator precedence a hand passes only if it is not a
                // flop check, faced the bet, is in a three-bet pot, bet or raised, and has at
                // least two actions.
                if (playerhand.CheckFlop || !playerhand.FacingFlopContinuationBet || ((!playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet || !playerhand.BetOrRaisedFlop) || playerhand.FlopActionsString.Length <= 1))
                    return;
                Interlocked.Increment(ref this.raiseCount);
                // Same prefix as the non-check-raise branch of the unrestricted stat.
                if (!playerhand.FlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110950)))
                    return;
                Interlocked.Increment(ref this.raiseCallCount);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(358056);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146468);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(358104);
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(358186);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(358266);
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Multiplying by 1.0 yields a fraction. For example, 1 raise-call over 4 raises
                // gives 0.25.
                if (raiseCount > 0)
                    return (decimal)this.raiseCallCount * new decimal(10, 0, 0, false, (byte)1) / (decimal)this.raiseCount;
                // Returns decimal.MinValue when no qualifying raise has been seen.
                return new decimal(-1, -1, -1, true, (byte)0);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (object)this.raiseCount;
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
            // The new instance starts with both counters at zero.
            return (object)new StatTotalRaiseCallVsFlopCBet3BetPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTotalRaiseCallVsFlopCBet3BetPot()
        {
        }
    }
}
