/*
 * Keeps the hole-card text of one player hand as a text column for the stat framework that
 * StatBase defines. ProcessPlayerHand replaces the stored string with the hand's HoleCardString
 * each time, so Value gives the latest hand rather than a running total. The other overrides
 * return fixed metadata: display strings, the General category, no aggregator, the Text data type
 * and the HoleCards sort comparer.
 */
using SelvoLio.HM3;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SelvoLio;

namespace SelvoLio.HM2
{
    public class StatHoleCards : StatBase
    {
        /// <summary>
        /// Hole-card text of the last hand processed. The constructor starts it as an empty string,
        /// and each hand replaces it rather than appending.
        /// </summary>
        private string holeCards;

        /// <summary>
        /// Limits the stat to the two entries listed here. A new list is built on every read, so a
        /// caller that changes it does not affect later reads.
        /// </summary>
        public override List<string> StatIncludeOnlyInReports
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new List<string> { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247540), tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247572) };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Overwrites rather than accumulates, so if several hands reach one instance, only the
            // last hand's cards remain.
            holeCards = playerhand.HoleCardString;
        }
        
        
        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247616);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247630);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Passes the same argument as Header, so the user-facing name and the column
                // header come from identical calls.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247616);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247706);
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
                // Returns the stored string with no Denominator, which fits the None aggregator.
                // Before any hand it is the constructor's empty string.
                return holeCards;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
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
                // Sorting uses the dedicated HoleCards comparer rather than relying on the Text
                // data type alone.
                return StatSortComparers.HoleCards;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Builds a fresh instance instead of copying holeCards, so a clone starts with no hand
            // recorded.
            return new StatHoleCards();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatHoleCards()
        {
            // Starting empty means Value does not return null before the first ProcessPlayerHand
            // call.
            holeCards = "";
        }

    }

}
