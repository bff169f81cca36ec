/*
 * Measures how often a player who made a steal from the cutoff, button or small blind calls
 * afterwards. The call is read from the second preflop action character. ProcessPlayerHand filters
 * each hand, counts it as an opportunity, then counts a hit when that character shows a call.
 * Value divides hits by opportunities and Denominator returns the opportunity count. Clone returns
 * an instance with empty counters.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    #region Using directives

    using System.Runtime.CompilerServices;
    using System.Threading;

    #endregion
    
    public class StatCallvsResteal : StatBase
    {
        /// <summary>
        /// Steal hands from the allowed positions with at least two preflop actions; this is the
        /// divisor in Value.
        /// </summary>
        private int statCount; 
        /// <summary>
        /// Opportunities whose second preflop action is a call; it is incremented after statCount,
        /// so it never exceeds it.
        /// </summary>
        private int statCalledCount;
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Three conditions must all hold: a steal was possible and made, the preflop action
            // string has at least two characters, and the position is Cutoff, Button or
            // SmallBlind. The length test also makes the index-1 read below safe. For example, a
            // one-character string returns here before any counting.
            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade ||
                playerhand.PreflopActionsString.Length <= 1 ||
                ((playerhand.Position != PositionType.Cutoff &&
                    playerhand.Position != PositionType.Button &&
                    playerhand.Position != PositionType.SmallBlind))) 
                return; 
            // Every hand that reaches this point is an opportunity, whatever its second action
            // turns out to be.
            Interlocked.Increment(ref statCount);
            // A call is read from the second character of the preflop action string being "C".
            if (playerhand.PreflopActionsString[1] != 'C') 
                return;
            Interlocked.Increment(ref statCalledCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call vs. ReSteal";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of opportunities to call a resteal when you attempted a steal.";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts behind the ratio.
                return "Opportunities: " + this.statCount + ". Hands: " + this.statCalledCount;
            }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // decimal.MinValue stands in for an empty tally instead of dividing by zero. For
                // example, 1 call in 5 opportunities gives 0.2.
                return (this.statCount < 1) ? decimal.MinValue : (decimal)this.statCalledCount * 1.0M / (decimal)this.statCount;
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
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Steal;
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
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call vs. ReSteal;Calling vs. ReSteal";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override object Clone()
        {
            // Counters in the returned instance start at zero.
            return new StatCallvsResteal();
        }
    }
}
