/*
 * Keeps the same tally as StatCallThreeBetRange, but the three-bet counters only take hands that
 * fail the seat test used by StatCallThreeBetRangeIP. Opening chances are counted for every hand,
 * so total and totalopend match the unsplit stat, while count and totalfaced cover only this
 * subset. ProcessPlayerHand bumps the counters with Interlocked.Increment, and Value, Denominator
 * and MouseOverText read them afterwards. Clone starts a new, empty tally.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatCallThreeBetRangeOOP : StatBase
    {
        //count for Count of calls
        int count,total,totalfaced,totalopend;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Opening chances are counted with no seat filter, exactly as in the IP and unsplit
            // stats.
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

            // This is the negation of the IP test. It covers any blind seat, and an early, middle
            // or cutoff seat three-bet by anyone other than a blind. A button player never lands
            // here. Given a faced three-bet, each hand falls into exactly one of the IP and OOP
            // tallies.
            if (playerhand.FacingPreflopThreeBet
                && !((playerhand.Position == PositionType.EarlyPosition
                || playerhand.Position == PositionType.MiddlePosition
                || playerhand.Position == PositionType.Cutoff)
                && (playerhand.FirstThreebetPositionType == (int)PositionType.SmallBlind || playerhand.FirstThreebetPositionType == (int)PositionType.BigBlind)
                || playerhand.Position == PositionType.Button))
            {
                // totalfaced only grows for an answered three-bet. A call also bumps count, so
                // count stays at or below totalfaced.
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
                return "CT3B(OOP)";
            }
        }

        public override string SearchTerms { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "ct3brangeoop"; }
}

        public override string UserStatname {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call 3B Range (OOP)"; }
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
            get { return "Call Three-bet Range OOP: How often the player calls the three-bet of another player when they had the opportunity to raise first-in or lead out"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call Three-bet Range: " + count.ToString() + "/" + totalfaced.ToString() + " faced a preflop three-bet, when opp to open " + total.ToString()+ "/"+totalopend.ToString(); }
        }

        public override object Value
        {
            // Returns the product of the two rates, or 0 if either denominator is zero. For
            // example, count 1, totalfaced 4, total 30 and totalopend 60 give 0.25 × 0.5 = 0.125.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return totalfaced > 0 && totalopend > 0 ? (decimal)count * 1.0m / totalfaced * ( (decimal)total * 1.0m / totalopend) : (decimal)0; }
        }


        public override object Denominator
        {
            // Returns the raw counters in the order count, total, totalfaced, totalopend.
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
            // Returns a new instance whose counters start at zero.
            return new StatCallThreeBetRangeOOP();
        }

    }
}
