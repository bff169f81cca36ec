/*
 * Counts how many showdown hands ended with the player netting a positive amount, and reports that
 * share as a percentage stat. Each hand passes through ProcessPlayerHand, which increments a
 * showdown counter and, for profitable hands, a won counter. Value, Denominator and MouseOverText
 * derive their results from those two counters. Clone starts over with zero counts.
 */
using SelvoLio;

namespace SelvoLio.HM3
{
    public class StatWonShowdown : StatBase
    {
        /// <summary>
        /// _showdown is the divisor and _won the numerator; _won is only incremented after
        /// _showdown, so it never exceeds it.
        /// </summary>
        int _showdown = 0, _won = 0;

         
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that did not reach showdown add nothing to either counter.
            if (!playerhand.SawShowdown) return;
            System.Threading.Interlocked.Increment(ref _showdown);
            // A NetAmountWon of zero or less counts as a showdown but not as a win, so a hand that
            // nets exactly 0 lowers the percentage.
            if (playerhand.NetAmountWon<=0) return;
            System.Threading.Interlocked.Increment(ref _won);
        }

        public override string Header {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "% Won:";  
			} 
		}
        public override string SearchTerms {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "won, win, showdown";  
			} 
		}
        public override string UserStatname {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "% Award won [when there is showdown]";  
			} 
		}

        public override StatCategories Category {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Showdown; }
        }

        public override string NumericalSortKey1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "HZY1YSNFA50";  
			} 
		}

        public override string HeaderMouseOverText {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "When there is showdown, what percent of award did you win?";  
			} 
		}

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For example, 4 profitable hands out of 10 showdowns reads "...you won 4 of 10".
                return "When you saw showdown, you won " + _won.ToString() + " of " + _showdown.ToString();
            }
        }


        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Using that example, 4 / 10 gives 0.4M. If no showdown was counted, the result is
                // decimal.MinValue rather than a division by zero.
                return (_showdown > 0) ? (((decimal)_won * 1.0M) / (decimal)_showdown) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Returns the boxed int showdown count, the same divisor used in Value.
        /// </summary>
        public override object Denominator {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _showdown; }
        }

        public override StatAggregators Aggregator {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get
			{
				return StatAggregators.Average;
			}
        }

        public override StatDataTypes DataType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
        public override object Clone()
        {
            // Creates an instance with fresh zero counters; the counts already collected are not
            // copied over.
            return new StatWonShowdown();
        }
    }
}
