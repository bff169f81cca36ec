/*
 * Tracks how often a player re-raises on the river after facing a raise there, counting only hands
 * where the stack sizes still allowed a second raise. ProcessPlayerHand runs once per hand and
 * bumps two counters atomically. The read-only properties then expose the ratio, its denominator
 * and fixed labels. The re-raise counter only moves inside the facing-raise branch, so it can
 * never exceed its denominator and Value stays between 0 and 1.
 */
namespace   SelvoLio.HM3
{
  
      public  class StatRivervsRaiseRaise : StatBase
    {
        /// <summary>
        /// Denominator of the ratio: river spots where a raise was faced and a further raise was
        /// still possible.
        /// </summary>
        private int facingRaiseCount = 0;

        /// <summary>
        /// Numerator, and a subset of facingRaiseCount, because it is only incremented within the
        /// same branch.
        /// </summary>
        private int reRaiseCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand)
        {
            // Hands flagged as having no room for a second river raise are left out entirely, so
            // they add to neither count.
            if( playerhand.RiverFacingRaise && (playerhand.NoRiverSecondRaisePossibleDueToStackSizes == false))
            {
              // Interlocked makes the increment atomic, so hands processed on several threads at
              // once do not lose counts.
              System.Threading.Interlocked.Increment(ref this.facingRaiseCount);
              
                if( playerhand.RiverFacingRaiseRaise)
                {
                    System.Threading.Interlocked.Increment(ref this.reRaiseCount); 
                }                            
            }
        }
        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "R FR r";}}

        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "R FR r";}}

        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "River vs. Raise Raise";}}

        public override  StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.River;}}

    
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "7";}}

        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "River chances to react to turn aggressor's RIVER BET";}}

   
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "[FR] = Did face a river AGGRESSOR's bet (not a second consecutive bet). [r] = and re-raised\nHit --> FR " +this.facingRaiseCount + " Hit --> r "+this.reRaiseCount ;}}

        /// <summary>
        /// Casting to decimal before dividing avoids integer division, so 3 re-raises over 12 spots
        /// gives 0.25 rather than 0. With no spots, decimal.MinValue is returned instead of
        /// dividing by zero.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.facingRaiseCount > 0 ? (decimal)this.reRaiseCount * 1.0m / this.facingRaiseCount : decimal.MinValue;}}

        public override  object  Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.facingRaiseCount;}}

        
        public override  StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average;}}
      
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {  return StatDataTypes.Percentage;}}

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() 
		{ 
			// Returns a fresh instance with both counters at zero; the current counts are not
			// carried over.
			return new StatRivervsRaiseRaise(); 
		}

    
    }
}
