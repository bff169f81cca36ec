/*
 * Measures how often the button player defends against a raise first made from the cutoff. A
 * defense is counted when the preflop action string starts with either of two fixed prefixes. It
 * reports that share as a percentage stat in the vsSteal category. ProcessPlayerHand applies the
 * same filter as the button call-vs-cutoff stat and bumps two counters, which Value, Denominator
 * and MouseOverText read back. Clone returns an instance with both counters at zero.
 */
namespace SelvoLio.HM3
{
    
    
    public class StatBTNDefendVsCOSteal : StatBase
    {
        
        /// <summary>
        /// Button hands that pass the cutoff-raise filter; this is the divisor of Value.
        /// </summary>
        private int stealsFaced;
        
        /// <summary>
        /// Subset of stealsFaced whose action string begins with either prefix; it never exceeds
        /// stealsFaced.
        /// </summary>
        private int stealDefenses;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The hand is skipped unless the player is on the button, faces a Raiser, the
            // first-limper position is the enum's zero value, and the first raiser was in the
            // cutoff.
            if (((playerhand.Position != PositionType.Button) 
                        || ((playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser) 
                        || ((playerhand.FirstLimperPositionType != 0) 
                        || (playerhand.FirstRaiserPositionType != PositionType.Cutoff)))))
            {
                return;
            }
            // Interlocked makes the increment atomic, so concurrent calls on one instance keep
            // exact counts.
            System.Threading.Interlocked.Increment(ref this.stealsFaced);
            // The hand is rejected only if neither prefix matches. One prefix is the same one the
            // call-vs-cutoff stat checks, so this count includes every hand that stat counts as a
            // call.
            if ((playerhand.PreFlopActionsString.StartsWith(
                        tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)) == false) 
                        && (playerhand.PreFlopActionsString.StartsWith(
                            tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) == false))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.stealDefenses);
        }
        
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112544);
            }
        }
        
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112586);
            }
        }
        
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112666);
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
                // Same sort-key string number as the button call-vs-cutoff stat.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112284);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112714);
            }
        }
        
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The faced count precedes the defense count in the text.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112870) + this.stealsFaced.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112928) + this.stealDefenses.ToString();
            }
        }
        
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For example, 6 defenses of 15 faced gives 0.4, with decimal division through
                // 1.0M. With nothing faced it returns 0.
                return this.stealsFaced > 0 ? (decimal)((this.stealDefenses * 1.0M) / this.stealsFaced) : (decimal)(0);
            }
        }
        
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Sample size behind Value, as a boxed int.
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
            // Fresh instance with zeroed counters; nothing is copied.
            return new StatBTNDefendVsCOSteal();
        }
    }
}
