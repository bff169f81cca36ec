/*
 * Measures the share of turn-reaching hands in which the player raised at least once on the turn.
 * ProcessPlayerHand counts each qualifying hand once as seen and at most once as raised, and Value
 * divides the two. MouseOverText shows the raw counts. Counts accumulate across calls, and Clone
 * starts from zero.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatTurnAggPct : StatBase
    {
        /// <summary>
        /// Both counters are per hand, so raised never exceeds seen and Value stays between 0 and
        /// 1.
        /// </summary>
        private int _turnraisecount = 0;
        private int _turnsawcount = 0;
        


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands with no turn or with an empty turn action string leave both counters
            // untouched.
            if (playerhand.SawTurn == false | playerhand.TurnActionsString.Length <= 0 ) return;

            Interlocked.Increment(ref _turnsawcount);

            // Unlike the per-character tally in StatTurnAgg, a raise of either case anywhere in
            // the string counts the hand once, so "RR" still adds only one.
            if (playerhand.TurnActionsString.Contains("r") || playerhand.TurnActionsString.Contains("R"))
            {
                Interlocked.Increment(ref _turnraisecount);
                return;
            }
            
           
                      
        }
                
        public override string Header
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn Aggr.Pct"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "aggression"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnAggPct"; }

        }



        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Aggression; }
        }

        public override string NumericalSortKey1 // use this key to get numbers to sort brackets correctly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LeakBusterCommon.StatStrings.x005; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Flop aggression percent, number of times raising postflop as percentage of flops seen"); }


        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Seen: " + _turnsawcount.ToString() + "  Raised: " + _turnraisecount.ToString()); }

        }
                        

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // always check for zero denominator
                return _turnsawcount > 0 ? (decimal)_turnraisecount * 1.0m / _turnsawcount : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Seen count, matching the divisor used by Value.
                return _turnsawcount;

            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }


        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }// override show decimal places correctly as percentages
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with both counters at zero; the current totals are not copied.
            return new StatTurnAggPct();
        }
    }
}
