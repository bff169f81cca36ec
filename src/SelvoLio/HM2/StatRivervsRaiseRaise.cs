/*
 * Tracks how often a player who faced a river raise, and whose stack allowed another raise, then
 * also has RiverFacingRaiseRaise set. ProcessPlayerHand filters each hand and bumps two shared
 * counters, which Value, Denominator and MouseOverText read back.
 */
using SelvoLio.HM3;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRivervsRaiseRaise : StatBase
    {
        /// <summary>
        /// Denominator for the ratio. It counts only hands that pass the filter in
        /// ProcessPlayerHand. While it is zero, Value reports decimal.MinValue.
        /// </summary>
        int m_requiredCount = 0;
        int m_passedCount = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // did you face a river raise, or was it a situation in which you had no possibility to face a river raise at this point (not enough money left)
            if (!playerhand.RiverFacingRaise || playerhand.NoRiverSecondRaisePossibleDueToStackSizes) return;

            // Interlocked keeps concurrent ProcessPlayerHand calls from losing counts. Each hand
            // raises this count before the passed check, so m_passedCount can never exceed it.
            Interlocked.Increment(ref m_requiredCount);

            if (playerhand.RiverFacingRaiseRaise)
                Interlocked.Increment(ref m_passedCount);
            
       }
     

       


        public override string Header
        {
            get { return "vs River Reraise"; }
        }

        public override string SearchTerms
        {
            get { return "IOP VS ADAPTIVE RIVER RERAISE"; }
        }


        public override string UserStatname
        {
            get { return "vs Adaptive River Raise-Raise"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "0003"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "<<SEARCH TERM>> in IOP Help"; }
        }

        public override string MouseOverText
        {
            get { return "River reraises: " + m_passedCount.ToString() + "/" + m_requiredCount.ToString(); }
        }

        public override object Value
        {
            // Example: 3 passed out of 12 required gives 0.25m. With no required hands, the getter
            // returns decimal.MinValue instead of dividing by zero.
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
            // The clone starts with both counters at zero and carries none of the current counts.
            return new StatRivervsRaiseRaise();
        }

    }
}
