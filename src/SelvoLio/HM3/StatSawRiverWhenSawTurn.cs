/*
 * Computes the share of hands in which the player reached the river among those in which they saw
 * the turn, using the NoAllIn flags. ProcessPlayerHand counts a turn hand first and only then
 * checks the river, so the river count is a subset. Value therefore lies between 0 and 1, or is
 * decimal.MinValue when no turn was seen. The tooltip lists the turn count before the river count.
 */
namespace   SelvoLio.HM3
{
  
      public  class StatSawRiverWhenSawTurn : StatBase
    {
        /// <summary>
        /// Numerator, raised only for hands that also counted as a turn.
        /// </summary>
        private int sawRiverCount = 0;

        /// <summary>
        /// Denominator returned by both Value and Denominator.
        /// </summary>
        private int sawTurnCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand)
        {
            // Hands that did not see the turn under this flag are skipped entirely, whatever their
            // river flag.
            if( playerhand.SawTurnNoAllIn)
            {
                // Interlocked keeps the increment atomic if several threads feed hands into the
                // same instance.
                System.Threading.Interlocked.Increment(ref this.sawTurnCount);
                
                if( playerhand.SawRiverNoAllIn)
                {
                  System.Threading.Interlocked.Increment(ref this.sawRiverCount);
                    
                }
            }
            
        }
        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "RvT";}}

        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "RvT";}}

        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Saw River when saw Turn";}}

        public override  StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.River;}}

    
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "1";}}

        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Saw River when saw Turn";}}

   
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Percentage of the time player goes to River after they saw a Turn\nSaw Turn --> " +this.sawTurnCount + " Saw River --> "+this.sawRiverCount ;}}

        /// <summary>
        /// The decimal cast precedes the division, so 9 rivers over 12 turns gives 0.75, not the
        /// integer result 0.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.sawTurnCount > 0 ? (decimal)this.sawRiverCount * 1.0m / this.sawTurnCount : decimal.MinValue;}}

        public override  object  Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.sawTurnCount;}}

        
        public override  StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average;}}
      
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {  return StatDataTypes.Percentage;}}

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() 
		{ 
			// New instance with counters at zero; the counts of this one stay here.
			return new StatSawRiverWhenSawTurn(); 
		}

    
    }
}
