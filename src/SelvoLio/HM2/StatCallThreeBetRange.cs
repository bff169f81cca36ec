/*
 * Tallies, per player, how often they call a preflop three-bet, and scales that rate by how often
 * their chances to open had an action string starting with the cString.z20 prefix.
 * ProcessPlayerHand is fed one hand at a time and bumps four counters held on the instance. Value,
 * Denominator and MouseOverText read those counters afterwards, so they reflect only the hands
 * processed so far. The other properties are fixed labels and settings, and Clone starts a new,
 * empty tally.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    /// <summary>
    /// totalfaced counts answered three-bets, total counts open chances whose action string has the
    /// prefix, and totalopend counts all open chances, so a single instance accumulates over every
    /// hand passed to it.
    /// </summary>
    public class StatCallThreeBetRange : StatBase
    {
        //count for Count of calls
        int count,total,totalfaced,totalopend;
        
        /// <summary>
        /// Each counter is bumped with Interlocked.Increment, so concurrent calls on one instance
        /// do not lose increments. The opening block and the three-bet block are independent, so a
        /// single hand can feed both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if(playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                // total counts playable hands, with a raise and a three-bet possible by stack size,
                // whose preflop action string begins with the cString.z20 prefix, and it is compared
                // against totalopend in Value.
                if (playerhand.IsHandPlayable && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes
                    && playerhand.PreflopActionsString.StartsWith($"{cString.z20}"))
                {
                    System.Threading.Interlocked.Increment(ref total);
                }

                // This is the test above without the prefix check, so total can never exceed
                // totalopend and their ratio stays between 0 and 1.
                if (playerhand.IsHandPlayable && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                {
                    System.Threading.Interlocked.Increment(ref totalopend);
                }

            }
            if (playerhand.FacingPreflopThreeBet)
            {
                // A call bumps both totalfaced and count, so count never exceeds totalfaced. A
                // hand flagged as facing a three-bet with none of the three responses adds to
                // neither counter.
                if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
                {
                    System.Threading.Interlocked.Increment(ref totalfaced);
                }
                if (playerhand.CalledPreflopThreeBet == true)
                {
                    System.Threading.Interlocked.Increment(ref count);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CT3b";
            }
        }

        public override string SearchTerms { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "ct3brange"; }
}

        public override string UserStatname {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call 3B Range"; }
}

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "2"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Three-bet Range: How often the player calls the three-bet of another player when they had the opportunity to raise first-in or lead out"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Three-bet Range: " + count.ToString() + "/" + totalfaced.ToString() + " faced a preflop three-bet, when opp to open " + total.ToString()+ "/"+totalopend.ToString(); }
        }

        public override object Value
        {
            // This is the call rate times the open-prefix rate, or 0 when either denominator is
            // zero. For example, count 3, totalfaced 10, total 20 and totalopend 40 give 0.3 × 0.5
            // = 0.15.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return totalfaced > 0 && totalopend > 0 ? (decimal)count * 1.0m / totalfaced * ( (decimal)total * 1.0m / totalopend) : (decimal)0; }
        }


        public override object Denominator
        {
            // Exposes all four raw counters in the order count, total, totalfaced, totalopend,
            // rather than a single number.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new Tuple<decimal, decimal, decimal,decimal>(count * 1.0m,total * 1.0m, totalfaced * 1.0m, totalopend * 1.0m); }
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
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; tallies gathered so far are not carried
            // over.
            return new StatCallThreeBetRange();
        }

    }
}
