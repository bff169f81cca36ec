/*
 * Measures how often the small blind raises preflop when exactly one limper is ahead, among hands
 * where stack sizes left a raise possible. Each hand passed to ProcessPlayerHand is tested against
 * position, the preflop situation and the stack flag. A match counts as an opportunity, and a
 * preflop action string starting with "XXSr" also counts as a raise. Value divides raises by
 * opportunities and falls back to decimal.MinValue when there were none.
 */
namespace   SelvoLio.HM3
{
  
      public  class StatSB1LPFR : StatBase
    {
        /// <summary>
        /// Small-blind hands facing one limper where stack sizes did not rule out a raise.
        /// </summary>
        private int opportunityCount = 0;

        /// <summary>
        /// Counted only inside the opportunity branch, so it is never larger than opportunityCount.
        /// </summary>
        private int raiseCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand)
        {
            // All three conditions must hold, so a small-blind hand facing one limper but flagged
            // as unable to raise is not an opportunity at all.
            if( (playerhand.Position == PositionType.SmallBlind) && (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper) && (playerhand.NoPfrPossibleDueToStackSizes == false))
            {
                System.Threading.Interlocked.Increment(ref this.opportunityCount);
                
                // The raise is detected from the action string's prefix alone, so anything after
                // those four characters does not change the result.
                if( playerhand.PreFlopActionsString.StartsWith("XXSr"))
                {
                    System.Threading.Interlocked.Increment(ref this.raiseCount);
                }
            }
        }
        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "SB1L PFR";}}

        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "SB1L PFR";}}

        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "PreFlop Raise% vs. single Limper from SB";}}

        public override  StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.vsOneLimper;}}

    
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "2";}}

        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "PreFlop Raise% vs. single Limper from SB";}}

   
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "[XXSr] = Limp, fold, SB raise. Looking at all SB hands with only one Limp ahead (no raisers all other folded, SB big determines he would have vpip'ed if he could, then SB raised)\nHit --> " +this.opportunityCount + " Hit --> XXSr " +this.raiseCount ;}}

        /// <summary>
        /// For example, 5 raises over 20 opportunities gives 0.25. The cast to decimal comes before
        /// the division, so the division is not done in integers.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.opportunityCount > 0 ? (decimal)this.raiseCount * 1.0m / this.opportunityCount : decimal.MinValue;}}

        public override  object  Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.opportunityCount;}}

        
        public override  StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average;}}
      
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {  return StatDataTypes.Percentage;}}

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() 
		{ 
			// A clone starts with empty counters rather than copying this instance's counts.
			return new StatSB1LPFR(); 
		}

    
    }
}
