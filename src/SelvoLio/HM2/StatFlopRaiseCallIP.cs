/*
 * Measures how often a player whose flop action string starts with a raise then calls when the
 * action comes back. Two counters are kept: hands where the raise is followed by at least one more
 * action, and the subset of those where that next action is a call. Value divides the second by
 * the first, and MouseOverText shows both raw counts.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopRaiseCallIP : StatBase
    {        
        // Cus
        private int _C1 = 0;
        private int _C2 = 0;
        
        
        /// <summary>
        /// Only strings starting with "r" and longer than one character count. "rc" bumps both
        /// counters, "rf" or "rr" bumps only _C1, and a lone "r" bumps nothing. Because "rc" also
        /// starts with "r", _C2 can never exceed _C1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.FlopActionsString.StartsWith("r") && playerhand.FlopActionsString.Length > 1)
            {
                Interlocked.Increment(ref _C1);
                if (playerhand.FlopActionsString.StartsWith("rc"))
                {
                    Interlocked.Increment(ref _C2);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_Flop Raise Call Percent (IP)"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_RC8_IP"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_Flop Raise Call Percent (IP)"; }
        }

        public override StatCategories Category
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "T0008"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopRaise Call Percent (IP)"; }
        }

        /// <summary>
        /// Shows the raw counts behind Value on two lines.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "Num Times Flop Action: " + _C1.ToString() + "\n" + "Num Times Flop Call: " + _C2.ToString(); }
        }

        /// <summary>
        /// Decimal ratio of calls to qualifying raises: for example, _C1 = 4 and _C2 = 1 give 0.25.
        /// Decimal.MinValue is returned when no hand has qualified, instead of dividing by zero.
        /// </summary>
        public override object Value
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _C1 > 0 ? (((decimal)_C2 * 1.0M) / (decimal)_C1) : Decimal.MinValue; }
        }

        /// <summary>
        /// The qualifying-hand count, the same number Value divides by.
        /// </summary>
        public override object Denominator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _C1 ; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// Returns a new instance with both counters at zero.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopRaiseCallIP();
        }
    }
}
