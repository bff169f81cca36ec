/*
 * Extends the raise-then-call count to raises made after a check, so both a leading raise and a
 * check-raise feed the same two counters. ProcessPlayerHand inspects the flop action string, Value
 * reports the call share, and MouseOverText shows the raw counts. All state lives in the two
 * counters, so Clone returns an empty stat.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopRaiseCallTOT : StatBase
    {
        // Cus
        private int _C1 = 0;
        private int _C2 = 0;


        /// <summary>
        /// The two branches can never both match, because a string starting with "xr" never starts
        /// with "r". Each branch needs at least one character after the raise, so a lone "r" or
        /// "xr" is skipped.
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
            else if (playerhand.FlopActionsString.StartsWith("xr") && playerhand.FlopActionsString.Length > 2)
            {
                // This is the check-raise path, where the length test of more than 2 plays the
                // same part as more than 1 above. "xrc" bumps both counters and "xrf" bumps only
                // _C1.
                Interlocked.Increment(ref _C1);
                if (playerhand.FlopActionsString.StartsWith("xrc"))
                {
                    Interlocked.Increment(ref _C2);
                }
            }
        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_Flop Raise Call Percent (TOT)"; }
        }

        /// <summary>
        /// SearchTerms and NumericalSortKey1 return the same strings as StatFlopRaiseCallIP.
        /// </summary>
        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_RC8_IP"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_Flop Raise Call Percent (TOT)"; }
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
            get { return "F_Flop Raise Call Percent (TOT)"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "Num Times Flop First Action: " + _C1.ToString() + "\n" + "Num Times Flop Call: " + _C2.ToString(); }
        }

        /// <summary>
        /// For example, 2 "rc" hands, 1 "rf" and 1 "xrc" give _C1 = 4 and _C2 = 3, so the result is
        /// 0.75. With _C1 at zero it returns Decimal.MinValue.
        /// </summary>
        public override object Value
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _C1 > 0 ? (((decimal)_C2 * 1.0M) / (decimal)_C1) : Decimal.MinValue; }
        }

        /// <summary>
        /// The same combined count of both paths that Value divides by.
        /// </summary>
        public override object Denominator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return _C1; }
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
            return new StatFlopRaiseCallTOT();
        }
    }
}
