/*
 * Measures how often the small blind raises preflop when facing one or more limpers. A hand is an
 * opportunity only when the player is in the small blind, stack sizes leave a preflop raise
 * possible, and one limper or two or more are facing the player. A raise is then counted from the
 * preflop action string. Counters are raised with Interlocked, and Value turns them into a
 * fraction.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatSBLPFR : StatBase
    {
        /// <summary>
        /// Opportunities; numPreflopRaises is never larger because it is only incremented after
        /// this one.
        /// </summary>
        private int numOpportunities = 0;
        private int numPreflopRaises = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where stacks made a raise impossible are left out of the denominator so they
            // cannot lower the rate. Any action facing the player other than the two limper cases
            // also disqualifies the hand.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.NoPFRPossibleDueToStackSizes || (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
            {
                return;
            }
            Interlocked.Increment(ref this.numOpportunities);
            // Here a raise is taken to be any action string beginning with "R"; both the label and
            // the tooltip call this a raise. An empty string counts as an opportunity only.
            if (!(playerhand.PreflopActionsString.StartsWith("R")))
            {
                return;
            }
            Interlocked.Increment(ref this.numPreflopRaises);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SBRvLmp/PF2"; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Limped, Preflop Raise, SB"; }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB_PFR_VS_LIMP"; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsLimpers; }
        }
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BJ"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB's Preflop Raise vs. Limp(s)"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hands where he was in the Small Blind and it was folded to him facing 1 or 2+ limps (not counting hands where the Raise was all-in)\nOpportunities: " + this.numOpportunities.ToString() + "\nRaises: " + this.numPreflopRaises.ToString(); }
        }
        public override object Value
        {
            // Example: 2 raises in 8 opportunities gives 0.25m. With no opportunities,
            // decimal.MinValue is returned in place of a division by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOpportunities > 0 ? ((decimal)this.numPreflopRaises * 1.0m / (decimal)this.numOpportunities) : decimal.MinValue; }
        }
        public override object Denominator
        {
            // Boxed int count of opportunities, the same number shown in MouseOverText.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOpportunities; }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with both counters at zero.
            return new StatSBLPFR();
        }
    }
}
