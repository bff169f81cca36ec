/*
 * Tallies, for small blind hands that faced a steal, how often that steal was defended, and
 * reports the share as a percentage stat. ProcessPlayerHand is called once per player hand and
 * only touches the two counters, while Value, Denominator and MouseOverText read them back. Clone
 * yields a fresh instance whose counters start at zero rather than a copy of these counts.
 */
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatDefStealSB : StatBase
    {
        /// <summary>
        /// Only raised for hands already counted in opportunities, so it can never exceed that
        /// counter.
        /// </summary>
        private int occurrences;
        private int opportunities;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Steal Defense from SB
            if ((playerhand.Position != PositionType.SmallBlind) || !playerhand.FacingSteal) return;

            // Interlocked keeps increments from being lost if hands are processed on several
            // threads at once.
            Interlocked.Increment(ref opportunities);
            if (!playerhand.FacingStealDefended) return;

            Interlocked.Increment(ref occurrences);
        }

        public override string Header
        {
            get { return "STDsb"; }
        }

        public override string SearchTerms
        {
            get { return "STDOs, STDO_s, STDSB, STD_SB, StlDSB, STL_DSB, Stl_DSB, StealDefSB, Steal_Def_SB"; }
        }

        public override string UserStatname
        {
            get { return "Steal To Defense (SB)"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSteal; }
        }

        public override string NumericalSortKey1
        {
            get { return "ST70"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Steal To Defense (SB)"; }
        }

        public override string MouseOverText
        {
            get { return "Shorthand: STDsb\r\nOccurrences / Opportunities\r\n" + occurrences.ToString() +
                "/" + opportunities.ToString(); }
        }

        public override object Value
        {
            get
            {
                // With no opportunities, Decimal.MinValue is returned instead of dividing by zero;
                // otherwise, for example, 3 defended out of 4 faced gives 0.75.
                if (opportunities > 0)
                    return (Decimal)occurrences * 1.0M / (Decimal)opportunities;
                else
                    return Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return opportunities;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        // Must always remember to override
        public override Object Clone()
        {
            return new StatDefStealSB();
        }
    }
}
