/*
 * Computes the share of hands that reached the river among those in which the player saw the flop,
 * using the NoAllIn variants of both flags. Each processed hand is checked for the flop first, and
 * only such hands can add to the river count, so the result is a fraction from 0 to 1. The
 * remaining properties return fixed labels, the river category and the flop count as denominator.
 */
namespace   SelvoLio.HM3
{
  
      public  class StatSawRiverWhenSawFlop : StatBase
    {
        /// <summary>
        /// Numerator, which grows only for hands already counted in sawFlopCount.
        /// </summary>
        private int sawRiverCount = 0;

        /// <summary>
        /// Denominator used by both Value and Denominator.
        /// </summary>
        private int sawFlopCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand)
        {
            // A hand flagged SawRiverNoAllIn but not SawFlopNoAllIn is ignored, since the river
            // check sits inside this branch.
            if( playerhand.SawFlopNoAllIn)
            {
                // Atomic increment, so parallel processing of hands keeps an exact count.
                System.Threading.Interlocked.Increment(ref this.sawFlopCount);  
                
                if( playerhand.SawRiverNoAllIn)
                {
                    System.Threading.Interlocked.Increment(ref this.sawRiverCount);   
                }
            }
        }
        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "RvF";}}

        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "RvF";}}

        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Saw River when saw Flop";}}

        public override  StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.River;}}

    
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "2";}}

        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Saw River when saw Flop";}}

   
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Percentage of the time player goes to River after they saw a Flop\nSaw River --> " +this.sawRiverCount + " Saw Flop --> "+this.sawFlopCount ;}}

        /// <summary>
        /// For example, 4 river hands from 16 flops gives 0.25. decimal.MinValue marks the no-flop
        /// case, so the division never runs with a zero divisor.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.sawFlopCount > 0 ? (decimal)this.sawRiverCount * 1.0m / this.sawFlopCount : decimal.MinValue;}}

        public override  object  Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.sawFlopCount;}}

        
        public override  StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average;}}
      
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {  return StatDataTypes.Percentage;}}

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() 
		{ 
			// Produces a fresh stat with zeroed counts; nothing is copied from this one.
			return new StatSawRiverWhenSawFlop(); 
		}

    
    }
}
