/*
 * Computes the share of hands in which the player saw the turn among those in which they saw the
 * flop, both judged by the NoAllIn flags. ProcessPlayerHand increments the flop count and, nested
 * inside, the turn count, so the numerator never exceeds the denominator. Value turns the two
 * counters into a fraction, Denominator exposes the flop count, and the stat sits in the turn
 * category.
 */
namespace   SelvoLio.HM3
{
  
      public  class StatSawTurnWhenSawFlop : StatBase
    {
        /// <summary>
        /// Numerator, which changes only for hands already counted as a flop.
        /// </summary>
        private int sawTurnCount = 0;

        /// <summary>
        /// Denominator, zero until the first hand with SawFlopNoAllIn arrives.
        /// </summary>
        private int sawFlopCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand)
        {
            // The turn flag is never read for hands that did not see the flop, so those hands
            // affect neither counter.
            if( playerhand.SawFlopNoAllIn)
            {
                // Atomic increment, so concurrent callers do not lose updates.
                System.Threading.Interlocked.Increment(ref this.sawFlopCount);            
                
                if( playerhand.SawTurnNoAllIn)
                {
                    System.Threading.Interlocked.Increment(ref this.sawTurnCount);            
                }               
            }
        }
        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "TvF";}}

        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "TvF";}}

        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Saw Turn when saw Flop";}}

        public override  StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.Turn;}}

    
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "3";}}

        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Saw Turn when saw Flop";}}

   
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Percentage of the time player goes to Turn after they saw a Flop\nSaw Turn --> " +this.sawTurnCount + " Saw Flop --> "+this.sawFlopCount ;}}

        /// <summary>
        /// 6 turns over 8 flops gives 0.75, while with no flops the property returns
        /// decimal.MinValue rather than dividing by zero.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.sawFlopCount > 0 ? (decimal)this.sawTurnCount * 1.0m / this.sawFlopCount : decimal.MinValue;}}

        public override  object  Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.sawFlopCount;}}

        
        public override  StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average;}}
      
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {  return StatDataTypes.Percentage;}}

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() 
		{ 
			// Returns a new stat with zero counts rather than a copy of this one's.
			return new StatSawTurnWhenSawFlop(); 
		}

    
    }
}
