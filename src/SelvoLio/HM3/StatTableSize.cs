/*
 * Turns the seat count of each processed hand into a one-letter size class and keeps the letter
 * from the last hand that fell in a known range. ProcessPlayerHand writes the single string field,
 * and Value returns it as text. SortComparer names the game-size comparer for ordering. Before any
 * qualifying hand the value is the empty string, and Clone returns an instance in that empty
 * state.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatTableSize : StatBase
    {
        /// <summary>
        /// Holds "H", "M" or "L" once a hand has been classified, and the empty string before that.
        /// </summary>
        private String tableSize = "";       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand) 
        {
            // Ranges: up to 2 seats gives "H", 3 to 6 gives "M", and 7 to 10 gives "L". For
            // example, 6 seats maps to "M" and 9 maps to "L". Any value of 2 or less, including 0
            // or a negative number, lands in the first branch. Above 10 seats nothing matches, so
            // the letter from an earlier hand is kept rather than cleared.
            if (playerhand.TableSize <= 2)
                this.tableSize = "H";
            else if (playerhand.TableSize >= 3 && playerhand.TableSize <= 6)
                this.tableSize = "M";
            else if (playerhand.TableSize >= 7 && playerhand.TableSize <= 10)
                this.tableSize = "L";
            else
                return;
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TableSize";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TableSize -TableName -notes"; 
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TableSize";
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

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "601"; 
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Historical Table Size";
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
                // Returns the last assigned letter, which is not necessarily from the most recent
                // hand if that hand had more than 10 seats.
                return this.tableSize;
            }
        }        

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No denominator, because the value is a label rather than a ratio.
                return null;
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

        public override StatSortComparers SortComparer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sorting is delegated to the GameSize comparer rather than plain string order,
                // which would arrange the letters as H, L, M.
                return StatSortComparers.GameSize;
            }
        }		

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with an empty size letter; the current letter is not copied.
            return new StatTableSize();
        }
    }
}
