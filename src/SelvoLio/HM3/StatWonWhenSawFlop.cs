/*
 * Counts how many of the hands in which the player saw the flop ended with a positive net amount,
 * and reports that share as a percentage stat. ProcessPlayerHand applies both filters to every
 * hand and increments the matching counters. Value and MouseOverText read those counters. Unlike
 * the two showdown stats, it reports Category as Flop, and Clone returns an instance with zero
 * counts.
 */
using SelvoLio;

namespace SelvoLio.HM3
{
    public class StatWonWhenSawFlop : StatBase
    {
        /// <summary>
        /// _flopped is the divisor and _won the numerator; _won is only incremented after _flopped.
        /// </summary>
        int _flopped = 0, _won = 0;

         
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands without a seen flop are ignored, even if they were won before the flop.
            if (!playerhand.SawFlop) return;
            System.Threading.Interlocked.Increment(ref _flopped);
            // A net result of zero or less counts as a seen flop without a win.
            if (playerhand.NetAmountWon <= 0) return;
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
				return "improvement opportunity, paydirt";  
			} 
		}
        public override string UserStatname {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "% Award won [when player saw flop]";  
			} 
		}

        public override StatCategories Category {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.Flop; }
        }

        public override string NumericalSortKey1 {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "HZY1YSNFA6.";  
			} 
		}

        public override string HeaderMouseOverText {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "When player saw flop, what percent of award did the player win?";  
			} 
		}

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For example, 5 profitable hands out of 20 flops reads "Won 5 of the 20".
                return "Won " + _won.ToString() + " of the " + _flopped.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // That example gives 5 / 20 = 0.25M. With no flops counted, decimal.MinValue is
                // returned instead of dividing by zero.
                return (_flopped > 0) ? (((decimal)_won * 1.0M) / (decimal)_flopped) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Exposes the boxed int flop count, the same value Value divides by.
        /// </summary>
        public override object Denominator {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _flopped; }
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
            // Returns a new instance with zero counts, not a copy of the counts collected so far.
            return new StatWonWhenSawFlop();
        }
    }
}
