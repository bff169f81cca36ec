/*
 * Keeps the same tally as StatCallThreeBetRange, but the three-bet counters only take hands that
 * pass a test on the player's seat and the first three-bettor's seat. Opening chances are still
 * counted for every hand, so total and totalopend match the unsplit stat, while count and
 * totalfaced cover only the filtered hands. ProcessPlayerHand feeds the counters through
 * Interlocked.Increment, and Value, Denominator and MouseOverText read them afterwards. Clone
 * starts a new, empty tally.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatCallThreeBetRangeIP : StatBase
    {
        //count for Count of calls
        int count,total,totalfaced,totalopend;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Opening chances are counted here with no seat filter at all.
            if(playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                if (playerhand.IsHandPlayable && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes
                    && playerhand.PreflopActionsString.StartsWith($"{cString.z20}"))
                {
                    System.Threading.Interlocked.Increment(ref total);
                }

                if (playerhand.IsHandPlayable && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                {
                    System.Threading.Interlocked.Increment(ref totalopend);
                }
            }

            // Because && binds tighter than ||, this test reads as follows: the player faces a
            // three-bet and either sits early, middle or cutoff with the first three-bettor in a
            // blind, or sits on the button whatever the three-bettor's seat. A cutoff three-bet by
            // the small blind qualifies; a cutoff three-bet by the button does not.
            // FirstThreebetPositionType is an int, hence the enum casts.
            if (playerhand.FacingPreflopThreeBet
                 && ((playerhand.Position == PositionType.EarlyPosition || playerhand.Position == PositionType.MiddlePosition 
                 || playerhand.Position == PositionType.Cutoff)
                 && (playerhand.FirstThreebetPositionType == (int)PositionType.SmallBlind || playerhand.FirstThreebetPositionType == (int)PositionType.BigBlind)
                 || playerhand.Position == PositionType.Button))
            {
                // Only three-bets answered by fold, call or raise count toward totalfaced. A call
                // also bumps count below, which keeps count at or under totalfaced.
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
                return "CT3B(IP)";
            }
        }

        public override string SearchTerms { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "ct3brangeip"; }
}

        public override string UserStatname {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call 3B Range (IP)"; }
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
            get { return "Call Three-bet Range IP: How often the player calls the three-bet of another player when they had the opportunity to raise first-in or lead out"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Three-bet Range: " + count.ToString() + "/" + totalfaced.ToString() + " faced a preflop three-bet, when opp to open " + total.ToString()+ "/"+totalopend.ToString(); }
        }


        public override object Value
        {
            // Multiplies the seat-filtered call rate by the unfiltered open-prefix rate, or
            // returns 0 when either denominator is zero. For example, 2 calls out of 5 filtered
            // three-bets, with 10 of 40 open chances prefixed, give 0.4 × 0.25 = 0.1.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return totalfaced > 0 && totalopend > 0 ? (decimal)count * 1.0m / totalfaced * ( (decimal)total * 1.0m / totalopend) : (decimal)0; }
        }


        public override object Denominator
        {
            // Returns the four raw counters in the order count, total, totalfaced, totalopend.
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
            // Returns a fresh instance with zeroed counters rather than a copy of the current
            // counts.
            return new StatCallThreeBetRangeIP();
        }

    }
}
