/*
 * Measures how often the player bet the turn out of the hands where they either bet or checked it.
 * ProcessPlayerHand sorts each hand into at most one of two counters. Value takes bets over their
 * sum, and Denominator exposes that sum. Hands with neither flag set are ignored, and counts build
 * up across calls.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatTurnBet : StatBase
    {
        private int _turnbetcount=0;
        private int _turncheckcount=0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            
            // The bet test comes first and returns, so a hand flagged as both bet and check counts
            // only as a bet and never adds to the check count.
            if (playerhand.BetTurn==true)
            {
                Interlocked.Increment(ref _turnbetcount);
                return;
            }

            // Hands with neither flag leave here without touching either counter.
            if (playerhand.CheckTurn==false) return;

            Interlocked.Increment(ref _turncheckcount);
                                
        }

        public override string Header
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn Bet"; }

        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Turn c-Bet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TurnBet"; }

        }

                       

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1 // use this key to get numbers to sort brackets correctly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LeakBusterCommon.StatStrings.x003; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Turn bet, number of times checked to on flop as raiser"); }


        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ("Bet: " + _turnbetcount.ToString()+"  Check: "+_turncheckcount.ToString ()); }

        }
                        

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
               // always check for zero denominator
                return (_turnbetcount + _turncheckcount) > 0 ? (decimal)_turnbetcount * 1.0m / ( (_turnbetcount + _turncheckcount)) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sum of both counters, the same divisor Value uses.
                return (_turnbetcount + _turncheckcount);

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
            // Starts a new aggregation from zero rather than copying counts.
            return new StatTurnBet();
        }
    }
}
