/*
 * Computes the fraction of hands that saw the flop without an all-in and then also saw the river
 * without an all-in. ProcessPlayerHand raises a denominator for each such flop hand, and raises a
 * numerator when SawRiverNoAllIn is also set. Value divides the two.
 */
using SelvoLio.HM3;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSawRiverWhenSawFlop : StatBase
    { 
        int m_passedCount = 0;
        int m_requiredCount = 0; 

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with SawFlopNoAllIn false are ignored entirely and enter neither count.
            if (!playerhand.SawFlopNoAllIn) return;

            Interlocked.Increment(ref m_requiredCount);

            // The river check only runs after the flop filter has passed, which keeps the ratio
            // between 0 and 1.
            if (playerhand.SawRiverNoAllIn)
                Interlocked.Increment(ref m_passedCount);
           
        }
     
        public override string Header
        {
            get { return "Sh%(Riv|Flop)"; }
        }

        public override string SearchTerms
        {
            get { return "IOP SHOWDOWN WHEN FLOP"; }
        }


        public override string UserStatname
        {
            get { return "Showdown% given Flop"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.River; }  
        }

        public override string NumericalSortKey1
        {
            get { return "0000d"; }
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
            // Example: 6 river hands out of 15 flop hands gives 0.4m. decimal.MinValue marks the
            // case with no data.
            get {  return m_requiredCount <= 0 ?  decimal.MinValue : (decimal)m_passedCount * 1.0m / (decimal)m_requiredCount; }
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
            return new StatSawRiverWhenSawFlop();
        }

    }
}
