/*
 * Tracks button hands in which the player faced a squeeze as a caller, and how often the player's
 * preflop action string then starts with one fixed prefix. It reports that share as a percentage
 * stat in the vsSqueezer category. ProcessPlayerHand updates two counters one hand at a time, and
 * Value, Denominator and MouseOverText read them back. The text properties return fixed strings
 * fetched by number, and Clone returns a fresh instance with zeroed counters.
 */
namespace SelvoLio.HM3
{
    
    
    public class StatBTNCallSqueezeAsCaller : StatBase
    {
        
        /// <summary>
        /// Button hands that pass every filter in ProcessPlayerHand; this is the divisor of Value.
        /// </summary>
        private int squeezesFaced;
        
        /// <summary>
        /// Subset of squeezesFaced whose action string begins with the checked prefix. It is bumped
        /// only after squeezesFaced, so it never exceeds it.
        /// </summary>
        private int squeezeCalls;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The hand is skipped if FacingSqueezeAsCaller is false, or the player is not on the
            // button. It is also skipped if the player was all-in preflop and the whole action
            // string equals one fixed string. An all-in hand with any other action string still
            // counts.
            if (((playerhand.FacingSqueezeAsCaller == false) 
                        || (((playerhand.AllInOnPreFlop == true) 
                        && (playerhand.PreFlopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494))) 
                        || (playerhand.Position != PositionType.Button))))
            {
                return;
            }
            // Interlocked makes the increment atomic for hands processed concurrently into the
            // same instance.
            System.Threading.Interlocked.Increment(ref this.squeezesFaced);
            // This is a prefix test, not equality: any action string that begins with the fixed
            // string counts, whatever follows it.
            if ((playerhand.PreFlopActionsString.StartsWith(
                        tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110432)) == false))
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110440);
            }
        }
        
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110502);
            }
        }
        
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110588);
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
                // Uses the same string number as the raiser-side squeeze stat, so both carry the
                // same sort key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110650);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110664);
            }
        }
        
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The faced count comes before the call count in the text.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110820) + this.squeezesFaced.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110882) + this.squeezeCalls.ToString();
            }
        }
        
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For example, 2 counted out of 8 faced gives 0.25. 1.0M keeps the division in
                // decimal. With zero faced it returns decimal.MinValue instead of dividing by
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
                // Sample size behind Value, returned as a boxed int.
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
            // New instance; the current counts are not copied.
            return new StatBTNCallSqueezeAsCaller();
        }
    }
}
