/*
 * Counts, for hands played from the button, how often the player faced a preflop three-bet and how
 * often they called it. It reports calls divided by times faced as a percentage stat in the
 * vsThreeBet category. ProcessPlayerHand is fed one hand at a time and bumps two counters. Value,
 * Denominator and MouseOverText read those counters, so they reflect only the hands processed so
 * far. The text properties return fixed strings fetched by number, and Clone returns a new
 * instance with both counters at zero rather than a copy.
 */
namespace SelvoLio.HM3
{
    
    
    public class StatBTNCall3Bet : StatBase
    {
        
        /// <summary>
        /// Button hands in which FacingPreFlopThreeBet was true; this is the divisor of Value and
        /// the figure Denominator returns.
        /// </summary>
        private int threeBetsFaced;
        
        /// <summary>
        /// Subset of threeBetsFaced in which CalledPreFlopThreeBet was also true, so it can never
        /// exceed threeBetsFaced.
        /// </summary>
        private int threeBetCalls;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands from any other position, and button hands with no three-bet to face, leave
            // both counters untouched.
            if (((playerhand.Position != PositionType.Button) 
                        || (playerhand.FacingPreFlopThreeBet == false)))
            {
                return;
            }
            // Interlocked makes the increment atomic, so hands processed on parallel threads into
            // the same instance don't lose counts.
            System.Threading.Interlocked.Increment(ref this.threeBetsFaced);
            // A call is counted only after the faced count has been bumped, which keeps
            // threeBetCalls less than or equal to threeBetsFaced.
            if ((playerhand.CalledPreFlopThreeBet == false))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.threeBetCalls);
        }
        
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(109878);
            }
        }
        
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(109920);
            }
        }
        
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110138);
            }
        }
        
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsThreeBet;
            }
        }
        
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110168);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110178);
            }
        }
        
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Joins two fixed strings with the counts, faced count first and call count
                // second.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110322) + this.threeBetsFaced.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110370) + this.threeBetCalls.ToString();
            }
        }
        
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Ratio as a decimal fraction, e.g. 3 calls out of 12 three-bets faced gives 3/12
                // = 0.25. Multiplying by 1.0M forces decimal division, whereas int division would
                // give 0. With nothing faced it returns decimal.MinValue, far below any real 0..1
                // ratio, instead of dividing by zero.
                return ((this.threeBetsFaced > 0) 
                            ? (decimal)((this.threeBetCalls * 1.0M) / this.threeBetsFaced) 
                            : decimal.MinValue);
            }
        }
        
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Raw faced count, boxed as an int, as the sample size behind Value.
                return this.threeBetsFaced;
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
            // Counts from this instance are not carried over to the new one.
            return new StatBTNCall3Bet();
        }
    }
}
