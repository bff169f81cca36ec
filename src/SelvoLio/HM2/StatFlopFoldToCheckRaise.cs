/*
 * Counts how a player responds on the flop when facing a check-raise, with separate fold, call and
 * raise tallies, and reports the fold share of those responses as a percentage stat.
 * ProcessPlayerHand runs once per hand and bumps at most one counter. Value and Denominator read
 * the three counters back. The counters belong to the instance, so Clone hands out an empty stat
 * rather than carrying totals over.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopFoldToCheckRaise : StatBase
    {
        // Base Amounts
        private int _modFlopFoldToCheckRaise = 0;
        /// <summary>
        /// The call and raise tallies exist only to complete the denominator, and Value never
        /// reports either on its own.
        /// </summary>
        private int _modFlopCallToCheckRaise = 0;
        private int _modFlopRaiseToCheckRaise = 0;

        ////////////////////////////////////////////////////////////////////////////
        /// Constructor
        ////////////////////////////////////////////////////////////////////////////

        public StatFlopFoldToCheckRaise()
        {
        }

        /// <summary>
        /// The else-if chain counts each hand at most once: a hand with several flags set lands
        /// only in the first match, fold before call before raise. A hand with none set changes
        /// nothing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Basic checks
            #region Basic Checks

            if (playerhand.FlopFoldvsCheckRaise)
            {
                // Interlocked makes each increment atomic, so concurrent calls cannot lose a
                // count.
                Interlocked.Increment(ref _modFlopFoldToCheckRaise);
            }
            else if (playerhand.FlopCallvsCheckRaise)
            {
                Interlocked.Increment(ref _modFlopCallToCheckRaise);
            }
            else if (playerhand.FlopRaisevsCheckRaise)
            {
                Interlocked.Increment(ref _modFlopRaiseToCheckRaise);
            }


            #endregion

        }

        /// <summary>
        /// Header, UserStatname and HeaderMouseOverText all return the same fixed text, while
        /// SearchTerms returns a separate key.
        /// </summary>
        public override string Header
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopFold to Check Raise"; }
        }

        public override string SearchTerms
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopFold2CR_MOD"; }
        }

        public override string UserStatname
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopFold to Check Raise"; }
        }

        public override StatCategories Category
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "B"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return "F_FlopFold to Check Raise"; }
        }

        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        /// <summary>
        /// Fold share of all check-raise responses: for example, 3 folds, 5 calls and 2 raises give
        /// 3 / 10 = 0.3. Dividing by 1.0 first turns the arithmetic into double, since plain int
        /// division would give 0. With no responses yet it returns Double.MinValue instead of
        /// dividing by zero.
        /// </summary>
        public override object Value
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get  {  return (_modFlopFoldToCheckRaise + _modFlopCallToCheckRaise + _modFlopRaiseToCheckRaise) > 0 ? (_modFlopFoldToCheckRaise / 1.0 / (_modFlopFoldToCheckRaise + _modFlopCallToCheckRaise + _modFlopRaiseToCheckRaise)) : Double.MinValue;  }
         }

        /// <summary>
        /// The same three-way sum that Value divides by, returned as a boxed int.
        /// </summary>
        public override object Denominator
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return (_modFlopFoldToCheckRaise + _modFlopCallToCheckRaise + _modFlopRaiseToCheckRaise); }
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
        /// Returns a fresh instance with zeroed counters, and this instance's tallies are not
        /// copied.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopFoldToCheckRaise();
        }
    }
}
