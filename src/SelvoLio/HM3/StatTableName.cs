/*
 * Holds the table name of the last hand passed to ProcessPlayerHand and exposes it as a text value
 * with no aggregation and no denominator. The only state is one string that each call overwrites,
 * so the result depends on the order in which hands arrive. Until the first call, the value is the
 * empty string.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatTableName : StatBase
    {
        /// <summary>
        /// Starts empty so that Value returns a string rather than null before any hand is
        /// processed.
        /// </summary>
        private string tableName = "";        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Last write wins: earlier table names are discarded, not collected.
            this.tableName = playerhand.TableName;
        }        

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TableName";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TableName (display only)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returned as stored; if no hand has been processed, this is the initial empty
                // string.
                return this.tableName;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null because this display-only text value has no sample count behind it.
                return null;
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.General;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.None;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Text;
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TableName -TableSize -notes";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance; the stored name is not copied.
            return new StatTableName();
        }
    }
}
