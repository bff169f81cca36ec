/*
 * Tallies turn actions across hands character by character and combines them into a decimal
 * aggression figure. ProcessPlayerHand scans each hand's turn action string and bumps one of three
 * counters. MouseOverText reports those counters raw, and Value combines them into
 * (bets+raises)/checks. The counters only grow, so one instance accumulates over every hand fed to
 * it, and Clone supplies an empty instance for a new aggregation.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatTurnAgg : StatBase
    {
        /// <summary>
        /// Counters hold per-action totals rather than per-hand totals: a hand whose turn string is
        /// "BR" adds one bet and one raise.
        /// </summary>
        private int _turnbetcount = 0;
        private int _turnraisecount = 0;
        private int _turncheckcount = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands that never reached the turn, or that have no recorded turn action, are skipped
            // entirely, so they affect neither the numerator nor the denominator.
            if (playerhand.SawTurn == false | playerhand.TurnActionsString.Length <= 0) return;

            string actions = playerhand.TurnActionsString;

            // Matching is case-sensitive and only 'B', 'C' and 'R' are counted; any other
            // character, including lowercase letters, is passed over.
            for (int i = 0; i < actions.Length; i++)
            {
                if (actions[i] == 'B')
                {
                    // Interlocked keeps increments from being lost when several threads process
                    // hands into the same instance.
                    Interlocked.Increment(ref _turnbetcount);
                }
                else if (actions[i] == 'C')
                {
                    Interlocked.Increment(ref _turncheckcount);
                }
                else if (actions[i] == 'R')
                {
                    Interlocked.Increment(ref _turnraisecount);
                }
            }
        }
                      
        public override string Header
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn Aggression"; }

        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "aggression"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnAgg"; }

        }

              

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Aggression; }
        }

        public override string NumericalSortKey1 // use this key to get numbers to sort brackets correctly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LeakBusterCommon.StatStrings.x016; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Aggression, postflop, defined as (bets+raises)/checks"); }


        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Bets: " + _turnbetcount.ToString() + "  Raises: " + _turnraisecount.ToString() + "  Checks: " + _turncheckcount.ToString()); }

        }
                      
        
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_turncheckcount!=0) // never make denominator zero
                {
                    // Example: 2 bets, 1 raise and 2 checks give (2+1)*1d/2 = 1.5; multiplying by
                    // 1d forces floating-point division so the fraction is kept.
                    return (_turnbetcount + _turnraisecount)*1d/_turncheckcount;
                }
                    
                else if ((_turnbetcount + _turnraisecount)==0)
                {
                    return 0;
                }

                else // if there are bets and raises but no checks, return double the sum of bets and raises
                {
                    // Example: 3 bets and no checks give 6. This branch and the zero branch return
                    // a boxed int, while the branch above returns a boxed double.
                    return (_turnbetcount + _turnraisecount)*2;
                }
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reports only checks, so it is zero whenever Value takes either of the no-check
                // branches.
                return _turncheckcount;
                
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
            get { return StatDataTypes.Decimal; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with counters at zero rather than a copy of the current
            // totals.
            return new StatTurnAgg();
        }
    }
}
