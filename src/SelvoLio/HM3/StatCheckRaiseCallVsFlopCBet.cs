/*
 * Measures, among hands where the player check-raised against a flop continuation bet, how often
 * the flop action string begins with "XRC". ProcessPlayerHand filters each hand, counts every
 * survivor in n1 and adds to n2 on that prefix. Value gives n2 over n1, and Denominator gives n1.
 * The other members return fixed settings and labels. Clone yields a zeroed instance.
 */
using System;
using LeakBuster;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseCallVsFlopCBet : StatBase
    {
        /// <summary>
        /// Every hand that passes the three filters, whatever followed the check-raise.
        /// </summary>
        int n1;
        /// <summary>
        /// The hands within n1 whose flop string starts with "XRC", so n2 is at most n1.
        /// </summary>
        int n2;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingFlopContinuationBet) return;
            if (!playerhand.CheckRaiseFlop) return;
            // At least three flop action characters are required, the same length as the prefix
            // tested below.
            if (playerhand.FlopActionsString.Length <= 2) return;

            // Unlike the fold stats, there is no check of how the player answered the bet. Passing
            // the filters is enough to count.
            Interlocked.Increment(ref n1);
            // n2 rises only when the flop action string starts with "XRC".
            if (!playerhand.FlopActionsString.StartsWith("XRC") ) return;
            Interlocked.Increment(ref n2);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "CheckRaiseCallvsFlopCBet";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet";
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
                return "B";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Check-Raise-Call vs Flop CBet";
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Three matches out of 12 check-raises gives 0.25m. No check-raises gives
                // decimal.MinValue instead of a division by zero.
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
                // The number of check-raise hands, boxed as an int.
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
            // Counts stay with this instance, and the clone starts at zero.
            return new StatCheckRaiseCallVsFlopCBet();
        }


    }
}
