/*
 * Measures the same "XRC" prefix rate as the plain check-raise-call stat, but only for hands where
 * the player made or faced a pre-flop three-bet. ProcessPlayerHand filters a hand, counts it in n1
 * and then in n2 if the flop string has the prefix. Value divides the counters, and Denominator
 * returns n1. The other properties are constants. Clone returns a fresh instance with zero counts.
 */
using System;
using LeakBuster;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseCallVsFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Count of three-bet hands where the player check-raised the flop continuation bet.
        /// </summary>
        int n1;
        /// <summary>
        /// The hands within n1 whose flop string starts with "XRC".
        /// </summary>
        int n2;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingFlopContinuationBet) return;
            // The hand must have a pre-flop three-bet made or faced. Unlike the turn and river
            // stats, there is no four-bet exclusion or pre-flop length limit here.
            if (!playerhand.DidThreeBet && ! playerhand.FacingPreFlopThreeBet) return;
            if (!playerhand.CheckRaiseFlop) return;
            // The flop action string needs three or more characters.
            if (playerhand.FlopActionsString.Length <= 2) return;

            // The opportunity is counted before the "XRC" prefix test, so only n2 depends on that
            // prefix.
            Interlocked.Increment(ref n1);
            if (!playerhand.FlopActionsString.StartsWith("XRC") ) return;
            Interlocked.Increment(ref n2);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet 3-Bet Pot";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CheckRaiseCallvsFlopCBetvs3BetPot";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet 3-Bet Pot";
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
                // This stat returns "C" here, where the other stats return "B".
                return "C";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "This is the percentage of opportunities where player check-raise-call a Flop continuation bet in a played out hand";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet 3-Bet Pot";
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, n1 = 4 and n2 = 1 give 0.25m. n1 = 0 gives decimal.MinValue.
                if (n1 > 0)
                    return (decimal)n2 * 1.0m / (decimal)n1;
                else
                    return decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns n1, boxed as an int.
                return n1;
            }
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
        public override Object Clone()
        {
            // The counters are not copied into the new instance.
            return new StatCheckRaiseCallVsFlopCBet3BetPot();
        }


    }
}
