/*
 * Measures how often the button player's preflop action string starts with one fixed prefix when
 * facing a raise that was first made from the cutoff. It reports that share as a percentage stat
 * in the vsSteal category. ProcessPlayerHand filters each hand and bumps two counters, and Value,
 * Denominator and MouseOverText read them. The text properties return fixed strings fetched by
 * number, and Clone returns an instance with zeroed counters.
 */
namespace SelvoLio.HM3
{
    
    
    public class StatBTNCallVsCOSteal : StatBase
    {
        
        /// <summary>
        /// Button hands that pass the cutoff-raise filter; this is the divisor of Value.
        /// </summary>
        private int stealsFaced;
        
        /// <summary>
        /// Subset of stealsFaced with the matching action-string prefix, so it never exceeds
        /// stealsFaced.
        /// </summary>
        private int stealCalls;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The hand counts only if four things hold: the player is on the button, faces a
            // Raiser, the first-limper position is the enum's zero value, and the first raiser sat
            // in the cutoff. Any other case returns without touching the counters.
            if (((playerhand.Position != PositionType.Button) 
                        || ((playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) 
                        || ((playerhand.FirstLimperPositionType != 0) 
                        || (playerhand.FirstRaiserPositionType != PositionType.Cutoff)))))
            {
                return;
            }
            // Interlocked keeps the increment atomic when hands are processed concurrently into
            // the same instance.
            System.Threading.Interlocked.Increment(ref this.stealsFaced);
            // This is a prefix match, so any action string that begins with the fixed text counts.
            if ((playerhand.PreFlopActionsString.StartsWith(
                        tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)) == false))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.stealCalls);
        }
        
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112126);
            }
        }
        
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112164);
            }
        }
        
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112240);
            }
        }
        
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSteal;
            }
        }
        
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same sort-key string number as the button defend-vs-cutoff stat.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112284);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112294);
            }
        }
        
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The faced count comes first in the text, then the call count.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112430) + this.stealsFaced.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112488) + this.stealCalls.ToString();
            }
        }
        
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For example, 4 counted out of 16 faced gives 0.25; 1.0M keeps the division in
                // decimal. With nothing faced it returns 0M, not decimal.MinValue.
                return ((this.stealsFaced > 0) 
                            ? (decimal)((this.stealCalls * 1.0M) / this.stealsFaced) 
                            : 0M);
            }
        }
        
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Raw faced count as a boxed int.
                return this.stealsFaced;
            }
        }
        
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance; counts are not copied.
            return new StatBTNCallVsCOSteal();
        }
    }
}
