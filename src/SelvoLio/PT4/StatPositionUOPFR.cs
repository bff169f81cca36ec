/*
 * Base for per-seat stats. A subclass supplies Position. Each hand at that seat in an unopened pot
 * counts as a chance, and it scores when the preflop action string begins with R.
 */
using System;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
    abstract class StatPositionUOPFR : StatBase
    {
        decimal UOPFR = 0;
        decimal UOpportunityCount = 0; 
        
        public override object Value { get { return SafeDivide(UOPFR, UOpportunityCount); ; } }
        /// <summary>
        /// StatMDUOPFR and StatSBUOPFR each return a fixed seat here.
        /// </summary>
        protected abstract PositionType Position { get; }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
        public override void ProcessPlayerHand(ILeakBusterHand currentHand)
        {
            if (currentHand.Position != Position) 
            {
                return; 
            }
            if (currentHand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened)
            {
                return; 
            }
            // The chance is counted before the R check, so any other first action still raises the
            // denominator.
            this.UOpportunityCount++;
            if (!currentHand.PreflopActionsString.StartsWith("R"))
            {
                return; 
            }
            this.UOPFR++;

        }
    }
}
