/*
 * Measures how often the small blind voluntarily puts money in when exactly one limper is ahead.
 * ProcessPlayerHand counts every small-blind hand in that situation and, among them, those with
 * DidVpip set, and Value is the ratio of the two. Unlike the preflop raise stat for the same spot,
 * no stack-size condition is applied, so every such hand counts toward the denominator.
 */
namespace   SelvoLio.HM3
{
  
      public  class StatSB1LVPIP : StatBase
    {
        /// <summary>
        /// Denominator: every small-blind hand facing a single limper, with no stack-size filter.
        /// </summary>
        private int totalHandsCount = 0;

        /// <summary>
        /// Numerator, and a subset of totalHandsCount because it only increments within that
        /// branch, which keeps Value between 0 and 1.
        /// </summary>
        private int vpipCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand)
        {
            if( (playerhand.Position == PositionType.SmallBlind) && (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper))
            {
                // Incremented atomically so that concurrent calls to ProcessPlayerHand do not drop
                // hands.
                System.Threading.Interlocked.Increment(ref this.totalHandsCount);            
                
                // Whether a call or a raise made the hand voluntary is not distinguished here;
                // DidVpip alone decides.
                if( playerhand.DidVpip)
                {
                    System.Threading.Interlocked.Increment(ref this.vpipCount);
                }
            }
        }
        public override string Header { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "SB1L VPiP";}}

        public override string SearchTerms { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "SB1L VPiP";}}

        public override string UserStatname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "VPiP% vs. single Limper from SB";}}

        public override  StatCategories Category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatCategories.vsOneLimper;}}

    
        public override string NumericalSortKey1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "3";}}

        public override string HeaderMouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "VPiP% vs. single Limper from SB";}}

   
        public override string MouseOverText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return "Looking at all SB hands with only one Limp ahead (no raisers all other folded, SB bet OR limped, either way, SB big determines he would have vpip'ed if he could, or folded if a bet ahead)\nHit --> Total Hands " +this.totalHandsCount + " Hit --> limp or bet " +this.vpipCount ;}}

        /// <summary>
        /// 7 VPIP hands out of 10 yields 0.7, while zero qualifying hands yields decimal.MinValue
        /// instead of a division by zero.
        /// </summary>
        public override object Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.totalHandsCount > 0 ? (decimal)this.vpipCount * 1.0m / this.totalHandsCount : decimal.MinValue;}}

        public override  object  Denominator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return this.totalHandsCount;}}

        
        public override  StatAggregators Aggregator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return StatAggregators.Average;}}
      
        public override StatDataTypes DataType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get {  return StatDataTypes.Percentage;}}

        

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone() 
		{ 
			// Returns a new instance whose counters start at zero.
			return new StatSB1LVPIP(); 
		}

    
    }
}
