/*
 * Computes the fraction of hands that saw the turn without an all-in and then also saw the river
 * without an all-in. ProcessPlayerHand counts each such turn hand in the denominator and, when
 * SawRiverNoAllIn is set, in the numerator. Value and MouseOverText report the two counts.
 */
using SelvoLio.HM3;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSawRiverWhenSawTurn : StatBase
    {
        int m_passedCount = 0;
        int m_requiredCount = 0; 

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The turn is the conditioning street. Hands that did not see it without an all-in
            // leave both counters unchanged.
            if (!playerhand.SawTurnNoAllIn) return;

            Interlocked.Increment(ref m_requiredCount);

            // The numerator is only raised inside the turn branch, so it never exceeds the
            // denominator.
            if (playerhand.SawRiverNoAllIn)
                Interlocked.Increment(ref m_passedCount);
        }
     


        public override string Header
        {
            get { return "Sh%(Riv|Turn)"; }
        }

        public override string SearchTerms
        {
            get { return "IOP SHOWDOWN WHEN TURN"; }
        }


        public override string UserStatname
        {
            get { return "SD% given saw turn and no all-in"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "0000c"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "<<SEARCH TERM>> in IOP Help"; }
        }

        public override string MouseOverText
        {
            get { return "Saw river: " + m_passedCount.ToString() + "/" + m_requiredCount.ToString(); }
        }

        public override object Value
        {
            // Example: 9 river hands out of 12 turn hands gives 0.75m. With no turn hands, the
            // getter returns decimal.MinValue.
            get { return m_requiredCount <= 0 ? decimal.MinValue : (decimal)m_passedCount * 1.0m / (decimal)m_requiredCount; }
        }

        public override object Denominator
        {
            get { return m_requiredCount; }
        }


        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // The clone starts with zeroed counters.
            return new StatSawRiverWhenSawTurn();
        }

    }
}
