/*
 * Tracks button hands in which the player faced a squeeze as the raiser, and how often the
 * player's preflop action string then starts with one fixed prefix. It reports that share as a
 * percentage stat in the vsSqueezer category. ProcessPlayerHand filters each hand and bumps up to
 * two counters, and Value, Denominator and MouseOverText read them back. The text properties
 * return fixed strings fetched by number, and Clone returns an instance with both counters at
 * zero.
 */
namespace SelvoLio.HM3
{
    
    
    public class StatBTNCallSqueezeAsRaiser : StatBase
    {
        
        /// <summary>
        /// Button hands that pass the filters in ProcessPlayerHand; this is the divisor of Value.
        /// </summary>
        private int squeezesFaced;
        
        /// <summary>
        /// Subset of squeezesFaced with a matching action-string prefix; it is only bumped after
        /// squeezesFaced, so it can't exceed it.
        /// </summary>
        private int squeezeCalls;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The hand is skipped when FacingSqueezeAsRaiser is false or the position isn't the
            // button. It is also skipped when the player was all-in preflop and the full action
            // string equals one fixed string, which uses a different number from the caller-side
            // stat. Other all-in hands still pass.
            if (((playerhand.FacingSqueezeAsRaiser == false) 
                        || (((playerhand.AllInOnPreFlop == true) 
                        && (playerhand.PreFlopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500))) 
                        || (playerhand.Position != PositionType.Button))))
            {
                return;
            }
            // Interlocked increment, so concurrent ProcessPlayerHand calls on one instance don't
            // drop counts.
            System.Threading.Interlocked.Increment(ref this.squeezesFaced);
            // StartsWith accepts any action string that begins with the fixed text, regardless of
            // what follows.
            if ((playerhand.PreFlopActionsString.StartsWith(
                        tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110950)) == false))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.squeezeCalls);
        }
        
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110958);
            }
        }
        
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111020);
            }
        }
        
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111106);
            }
        }
        
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsSqueezer;
            }
        }
        
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same string number as the caller-side squeeze stat, so the two share a sort key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111168);
            }
        }
        
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The faced count precedes the call count in the composed text.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111324) + this.squeezesFaced.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111386) + this.squeezeCalls.ToString();
            }
        }
        
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For example, 5 counted out of 20 faced gives 0.25, with 1.0M forcing decimal
                // division. With zero faced it returns decimal.MinValue rather than dividing by
                // zero.
                return ((this.squeezesFaced > 0) 
                            ? (decimal)((this.squeezeCalls * 1.0M) / this.squeezesFaced) 
                            : decimal.MinValue);
            }
        }
        
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Raw faced count as a boxed int, the sample size behind Value.
                return this.squeezesFaced;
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
            // Returns an empty instance; nothing from this one is copied.
            return new StatBTNCallSqueezeAsRaiser();
        }
    }
}
