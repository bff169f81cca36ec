/*
 * Computes the fraction of hands that saw the flop without an all-in and then also saw the turn
 * without an all-in. ProcessPlayerHand keeps two counters, updated atomically, that Value,
 * Denominator and MouseOverText read. The remaining properties return fixed labels, category and
 * sort key for display.
 */
using SelvoLio.HM3;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSawTurnWhenSawFlop : StatBase
    { 
        /// <summary>
        /// The numerator counts hands that also saw the turn without an all-in. It only ever moves
        /// together with m_requiredCount, so it stays at or below it.
        /// </summary>
        int m_passedCount = 0;
        int m_requiredCount = 0;  

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {  
            // Hands with SawFlopNoAllIn false exit here and enter neither count.
            if (!playerhand.SawFlopNoAllIn) return;

            // Interlocked makes the increment atomic, so parallel ProcessPlayerHand calls do not
            // drop counts.
            Interlocked.Increment(ref m_requiredCount);

            // The turn condition is checked only for hands already in the denominator.
            if (playerhand.SawTurnNoAllIn)
                Interlocked.Increment(ref m_passedCount);
            
       }
     

       


        public override string Header
        {
            get
            {
                return "Saw Turn when Saw Flop";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "IOP SAW THE TURN WHEN THEY SAW THE FLOP";
            }
        }


        public override string UserStatname
        {
            get
            {
                return "Saw Turn When Saw Flop";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Turn;  
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0000b";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "<<SEARCH TERM>> in IOP Help";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Saw Turn: " + m_passedCount.ToString() + "/" + m_requiredCount.ToString() ; 
            }
        }

        public override object Value
        {
            get
            {
                // Example: 7 turn hands out of 10 flop hands gives 0.7m. If no flop hands were
                // counted, the getter returns decimal.MinValue instead of dividing by zero.
                return m_requiredCount <= 0 ?  decimal.MinValue : (decimal)m_passedCount * 1.0m / (decimal)m_requiredCount; 
            }
        }

        public override object Denominator
        {
            get
            {
                return m_requiredCount;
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

        public override object Clone()
        {
            // The clone starts with both counters at zero and does not copy current counts.
            return new StatSawTurnWhenSawFlop();
        }

    }
}
