/*
 * Measures how often a small-blind player facing exactly one limper, with stacks deep enough to
 * raise, opens the preflop action with a raise. ProcessPlayerHand applies three early-return
 * filters, then counts the hand in the denominator and, if it qualifies, in the numerator. Value
 * turns the two counts into a fraction, and the other properties return fixed display settings.
 */
using SelvoLio.HM3;
using System;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSB1LPFR : StatBase
    { 
       // raised after limper in the SB
        int m_passedCount = 0;
        int m_requiredCount = 0; 

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three filters run before any counting, so a hand rejected by any of them leaves
            // both counters untouched.
            if (playerhand.Position != PositionType.SmallBlind) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;
            

            // Hands where stack sizes ruled out a raise are dropped here, so they cannot lower the
            // rate.
            if (playerhand.NoPFRPossibleDueToStackSizes) return;

            // The atomic increment lets hands be processed on several threads without losing
            // counts.
            Interlocked.Increment(ref m_requiredCount);

            // A hand counts as passed only when its preflop action string begins with "R"; any
            // other start leaves it in the denominator only.
            if (!playerhand.PreflopActionsString.StartsWith("R"))
                return;

            Interlocked.Increment(ref m_passedCount);
        }
     

       


        public override string Header
        {
            get { return "SB vs Limper PFR"; }
        }

        public override string SearchTerms
        {
            get { return "IOP SB_VS_LIMPER_PFR"; }
        }


        public override string UserStatname
        {
            get { return "SB vs one Limper PFR"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsOneLimper; }
        }

        public override string NumericalSortKey1
        {
            get { return "0000GD"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "<<SEARCH TERM>> in IOP Help"; }
        }

        public override string MouseOverText
        {
            get { return "Prior to Flop Raises: " + m_passedCount.ToString() + "/" + m_requiredCount.ToString() ; }
        }

        public override object Value
        {
            // Example: 2 raises out of 8 counted hands gives 0.25m. With no counted hands, the
            // getter returns decimal.MinValue.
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
            // The clone starts with both counters at zero.
            return new StatSB1LPFR();
        }

    }
}
