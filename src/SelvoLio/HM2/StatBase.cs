/*
 * Supplies the shared shape of every stat: the IStat members and cloning, with defaults where one
 * fits. Members that each stat must provide, such as Header, Value, DataType, Category,
 * Aggregator, ProcessPlayerHand and Clone, throw NotImplementedException here. A subclass that
 * leaves one out therefore fails when that member is first used. Other members fall back to values
 * derived from Header or to neutral defaults, and protected helpers build sort-key parts and
 * mouse-over text.
 */
using SelvoLio.HM3;
  using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBase : IStat, System.ICloneable
    {
        public StatBase()
        {

        }

        //-- What we need from all Stat subclasses

        public string Field
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Turns the header into a field name by removing spaces, dots, dollar, percent and
                // slash signs, e.g. "Avg $/100" becomes "Avg100". It reads Header, so it throws
                // when Header is not overridden.
                return this.Header.Replace(" ", "").Replace(".", "").Replace("$", "").Replace("%", "").Replace("/", "");
            }
        }
        public virtual string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual string StatSelectorName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Defaults to the header text, so stats that don't override it show their header
                // in the selector.
                return this.Header;
            }
        }

        public virtual string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual string MouseOverText //Mouse-over the entry cell (green/red)
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual object Value //Value in the cell
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null by default; the ratio and stack stats override it to expose their counts.
                return null;
            }
        }

        public virtual string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Falls back to Header, so overriding Header alone also sets the user-facing name.
                return this.Header;
            }
        }

        public virtual StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new NotImplementedException(); }
        }

        public virtual StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new NotImplementedException(); }
        }

        public virtual StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new NotImplementedException(); }
        }

        public virtual StatSortComparers SortComparer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatSortComparers.Default; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            throw new NotImplementedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Object Clone()
        {
            throw new NotImplementedException();
        }

        public virtual string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Empty; }
        }

        public virtual bool RequiresTemporalOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        /// <summary>
        /// Backing store for CurrencyType; it starts at None and changes only through the setter.
        /// </summary>
        private CurrencyType d3_CurrencyTypeForCurrencyStats = CurrencyType.None;
        public virtual CurrencyType CurrencyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return d3_CurrencyTypeForCurrencyStats; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { d3_CurrencyTypeForCurrencyStats = value; }
        }

        public virtual StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCashTourneyFilter.Both; }
        }

        /// <summary>
        /// Each call builds a new empty list, so adding to the returned list has no lasting effect.
        /// </summary>
        public virtual List<string> StatIncludeOnlyInReports
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new List<string>(); }
        }

        /// <summary>
        /// Also a new empty list on every call, so changes to it are not kept.
        /// </summary>
        public virtual List<string> StatExcludeFromReports
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new List<string>(); }
        }

        /// <summary>
        /// The separator of the parts of a NumericalSortKey1 (character code 4).
        /// </summary>
        protected const char Chr004 = '\u0004';

        /// <summary>
        /// A number as a part of a NumericalSortKey1.
        /// </summary>
        protected static string ToString(int value)
        {
            // Invariant culture keeps the text the same whatever the current culture, so sort keys
            // compare alike on every machine.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The mouse-over text of a ratio stat: the hits over the chances, e.g. "3/12".
        /// </summary>
        protected string BuildMouseOverPercString(int numerator, int denominator)
        {
            // Uses each int's default ToString, so the current culture applies here, unlike in
            // ToString(int) above.
            return numerator.ToString() + "/" + denominator.ToString();
        }

        /// <summary>
        /// Reports the runtime type, so a subclass such as StatBB1LPFR returns its own name rather
        /// than StatBase.
        /// </summary>
        public virtual string ClassName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.GetType().Name; }
        }
    }
}
