/*
 * Measures how often a player calls a turn continuation bet after checking the turn.
 * ProcessPlayerHand is fed one hand at a time: each qualifying hand counts as an opportunity, and
 * each call among those counts as a hit. Value divides hits by opportunities and Denominator
 * exposes the opportunity count. The other properties return fixed display and classification
 * values. Clone yields an instance whose counters start at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    #region Using directives

    using System.Runtime.CompilerServices;
    using System.Threading;

    #endregion
    
    public class StatCallTurnCBetOOP : StatBase
    {
        /// <summary>
        /// Opportunities that passed the filter; this is the divisor in Value and the figure
        /// returned by Denominator.
        /// </summary>
        private int statCount; 
        /// <summary>
        /// Opportunities where the turn continuation bet was called. It is only bumped after
        /// statCount in the same call, so it never exceeds statCount.
        /// </summary>
        private int statFoldedCount;
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both flags must be true: a hand that faced a turn cbet without checking the turn, or
            // checked without facing one, changes neither counter.
            if (playerhand.FacingTurnContinuationBet == false || 
                playerhand.CheckTurn == false) 
                return;                 
            // Interlocked makes each increment atomic if several threads feed hands into one
            // instance.
            Interlocked.Increment(ref statCount);
            if (playerhand.CalledTurnContinuationBet == false) 
                return;
            Interlocked.Increment(ref statFoldedCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Turn CBet OOP";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Turn CBet OOP;Calling Turn CBet OOP";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Turn CBet Out-Of-Position";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "The percentage of hands where you faced a continuation bet OOP on the turn and called it.";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Opportunities: " + this.statCount + " Hands: " + this.statFoldedCount;
            }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // With no opportunities this returns decimal.MinValue instead of dividing by zero;
                // otherwise it returns a fraction, e.g. 3 calls in 12 opportunities gives 0.25.
                return (this.statCount < 1) ? decimal.MinValue : (decimal)this.statFoldedCount * 1.0M / (decimal)this.statCount;
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statCount;
            }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override object Clone()
        {
            // A new instance starts with both counters at zero, so accumulated counts are not
            // carried over.
            return new StatCallTurnCBetOOP();
        }
    }
}
