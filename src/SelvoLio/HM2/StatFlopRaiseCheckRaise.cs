/*
 * Tracks how a player answers a check-raise on the flop and reports how often they re-raise. Folds
 * and calls are tallied separately, and a shared counter also records those fold or call hands
 * where NoFlopSecondRaisePossibleDueToStackSizes is set; raises are tallied without that check.
 * Value and Denominator both work from the sum of the three responses minus the flagged count, so
 * flagged folds and calls drop out of the sample.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopRaiseCheckRaise : StatBase
    {
        // Base Amounts
        private int _modFlopFoldToRaise = 0;
        private int _modFlopCallToRaise = 0;
        private int _modFlopRaise = 0;
        /// <summary>
        /// Incremented only alongside a fold or call increment, so it never exceeds
        /// _modFlopFoldToRaise + _modFlopCallToRaise and the adjusted denominator never goes
        /// negative.
        /// </summary>
        private int _modFlopBorderLineStackArounds = 0;

        ////////////////////////////////////////////////////////////////////////////
        /// Constructor
        ////////////////////////////////////////////////////////////////////////////

        public StatFlopRaiseCheckRaise()
        {
        }

        /// <summary>
        /// The first matching flag wins, fold before call before raise, and a hand with none set is
        /// ignored.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Basic checks
            #region Basic Checks

            if (playerhand.FlopFoldvsCheckRaise)
            {
                Interlocked.Increment(ref _modFlopFoldToRaise);
                // A flagged fold is still counted as a fold, and this extra counter is what later
                // subtracts it from the denominator.
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                {
                    Interlocked.Increment(ref _modFlopBorderLineStackArounds);
                }
            }
            else if (playerhand.FlopCallvsCheckRaise)
            {
                Interlocked.Increment(ref _modFlopCallToRaise);
                if (playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
                {
                    Interlocked.Increment(ref _modFlopBorderLineStackArounds);
                }
            }
            else if (playerhand.FlopRaisevsCheckRaise)
            {
                // Raises skip the stack check, so every counted raise stays in the denominator.
                Interlocked.Increment(ref _modFlopRaise);
            }


            #endregion

        }

        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopRaise to Check Raise"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopR2CR_MOD"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopRaise to Check Raise"; }
        }

        public override StatCategories Category
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "B1"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_Flop Raise to Check Raise"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Raise share of the responses that remain after dropping flagged folds and calls.
                // For example, 4 folds, 3 calls and 3 raises with 2 flagged give 3 / (10 - 2) =
                // 0.375. If nothing was counted, or every response was flagged, the denominator is
                // zero and Double.MinValue is returned.
                return ((_modFlopFoldToRaise + _modFlopCallToRaise + _modFlopRaise) - _modFlopBorderLineStackArounds) > 0 ? 
                    (_modFlopRaise / 1.0 / ((_modFlopFoldToRaise + _modFlopCallToRaise + _modFlopRaise) - _modFlopBorderLineStackArounds)) : Double.MinValue;
            }
        }

        /// <summary>
        /// The same adjusted count that Value divides by, as an int.
        /// </summary>
        public override object Denominator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (_modFlopFoldToRaise + _modFlopCallToRaise + _modFlopRaise) - _modFlopBorderLineStackArounds; }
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
        /// Returns a new instance with all four counters at zero.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopRaiseCheckRaise();
        }
    }
}
