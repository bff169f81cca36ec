/*
 * Measures, among hands where the player faced a flop continuation bet and raised, how often the
 * flop action string starts with a given prefix. The check-raise case and the plain raise case
 * test different prefixes. ProcessPlayerHand chooses one of two branches, and each hand adds at
 * most one raise and one raise-call. Value is raiseCallCount divided by raiseCount, and
 * Denominator is raiseCount, so raiseCallCount never exceeds raiseCount.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
    public class StatTotalRaiseCallVsFlopCBet : StatBase
    {
        /// <summary>
        /// Hands counted as raises versus the flop continuation bet. It is the ratio divisor.
        /// </summary>
        private int raiseCount;
        /// <summary>
        /// Raises whose action string matched the branch's prefix. It is only incremented right
        /// after raiseCount.
        /// </summary>
        private int raiseCallCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every later test assumes the player faced a flop continuation bet.
            if (!playerhand.FacingFlopContinuationBet)
                return;
            // A check-raise needs at least three flop actions recorded. If the string is shorter,
            // control falls to the else branch.
            if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                Interlocked.Increment(ref this.raiseCount);
                // The prefix tested here differs from the one in the else branch. Raises that fail
                // it still count in raiseCount.
                if (!playerhand.FlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146192)))
                    return;
                Interlocked.Increment(ref this.raiseCallCount);
            }
            else
            {
                // This branch requires no flop check, a bet or raise, and at least two flop
                // actions. A check-raise hand with only two actions reaches this branch but is
                // then dropped if CheckFlop is set.
                if (playerhand.CheckFlop || !playerhand.BetOrRaisedFlop || playerhand.FlopActionsString.Length <= 1)
                    return;
                Interlocked.Increment(ref this.raiseCount);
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357964);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146242);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357994);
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
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(134196);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Passes the same argument as UserStatname and MouseOverText.
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357994);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357994);
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With the 1.0 multiplier, 2 raise-calls over 5 raises gives 0.4.
                if (raiseCount > 0)
                    return (decimal)this.raiseCallCount * new decimal(10, 0, 0, false, (byte)1) / (decimal)this.raiseCount;
                // With no raises this returns decimal.MinValue instead of dividing by zero.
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
            // Returns a fresh instance with zeroed counters.
            return (object)new StatTotalRaiseCallVsFlopCBet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTotalRaiseCallVsFlopCBet()
        {
        }
    }
}
