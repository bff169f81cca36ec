/*
 * Measures how often a player calls preflop when facing two or more raisers. ProcessPlayerHand
 * takes hands one at a time: each hand whose preflop situation is TwoOrMoreRaisers adds an
 * opportunity, and a flat call among those adds a hit. Value is hits over opportunities, and
 * Denominator returns the opportunity count. The remaining properties are fixed labels and
 * classification. Clone starts a new tally at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    #region Using directives

    using System.Runtime.CompilerServices;
    using System.Threading;

    #endregion
    
    public class StatCallTwoRaisers : StatBase
    {
        /// <summary>
        /// Hands where the player faced two or more raisers preflop; used as the divisor and as
        /// Denominator.
        /// </summary>
        private int statCount; 
        /// <summary>
        /// Hands among those where PreflopCallFirst was set; it is incremented only after
        /// statCount, so it stays at or below it.
        /// </summary>
        private int statFoldedCount;
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any other preflop situation, such as a single raiser, leaves both counters
            // untouched.
            if (playerhand.PreflopActionFacingPlayer != 
                PreflopActionFacingPlayerType.TwoOrMoreRaisers) 
                return;                 
            Interlocked.Increment(ref statCount);
            // Only PreflopCallFirst decides the hit, so hands that raise or fold against the
            // raisers count as opportunities without hits.
            if (playerhand.PreflopCallFirst == false) 
                return;
            Interlocked.Increment(ref statFoldedCount);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Two Raisers";
            }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call Two Raisers;Calling Two Raisers";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Call vs Two Raisers";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.ColdCall;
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
                return "The percentage of hands you called preflop when faced with two or more raisers.";
            }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The text reports the raw opportunity and hit counts behind the ratio.
                return "Opportunities: " + this.statCount + " Hands: " + this.statFoldedCount;
            }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // decimal.MinValue marks an empty tally and avoids division by zero; otherwise,
                // e.g., 2 calls in 8 opportunities gives 0.25.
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
            // The clone shares no counts with this instance.
            return new StatCallTwoRaisers();
        }
    }
}
