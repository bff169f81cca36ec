/*
 * Counts how many of the hands in which the player saw the flop also reached showdown, and reports
 * that ratio as a percentage stat. ProcessPlayerHand is called once per hand and updates two
 * counters. Value, Denominator and MouseOverText read those counters afterwards. The other
 * properties return fixed text or enum values, and Clone returns a fresh instance whose counts
 * start at zero.
 */
using SelvoLio;

namespace SelvoLio.HM3
{
    public class StatWentToShowdown : StatBase
    {
        /// <summary>
        /// _flopped is the divisor and _showdown the numerator; _showdown is only incremented after
        /// _flopped, so it can never exceed it.
        /// </summary>
        int _flopped = 0, _showdown = 0;

         
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where the flop was not seen are skipped completely, so a showdown in such a
            // hand is not counted either.
            if (!playerhand.SawFlop) return;
            // Interlocked makes each increment atomic, so concurrent calls on one instance do not
            // lose counts.
            System.Threading.Interlocked.Increment(ref _flopped);
            if (!playerhand.SawShowdown) return;
            System.Threading.Interlocked.Increment(ref _showdown);
        }

        public override string Header {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "% Showdown:";  
			} 
		}
        public override string SearchTerms {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "showdown";  
			} 
		}
        public override string UserStatname {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "% Went to showdown when saw flop";  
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
				return "HZY1YSNFA5/B4B/FG6Q";  
			} 
		}

        public override string HeaderMouseOverText {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            
			get 
			{ 
				return "When you saw the flop, what percent of hands went to showdown?";  
			} 
		}

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts rather than the ratio, e.g. "...went to showdown 3 of 12".
                return "When you saw the flop, you went to showdown " + _showdown.ToString() + " of " + _flopped.ToString();
            }
        }


        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With 3 showdowns out of 12 flops this gives 0.25M, and multiplying by 1.0M
                // leaves the value unchanged. With no flopped hands, decimal.MinValue is returned
                // in place of a ratio, so there is no division by zero.
                return (_flopped > 0) ? (((decimal)_showdown * 1.0M) / (decimal)_flopped) : decimal.MinValue;
            }
        }
        /// <summary>
        /// Returns the boxed int flop count, which is the same divisor that Value uses.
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
            // Builds a new instance with zeroed counters instead of copying the current counts.
            return new StatWentToShowdown();
        }
    }
}
