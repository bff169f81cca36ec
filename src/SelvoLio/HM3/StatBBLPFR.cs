/*
 * Measures how often the big blind raises after one or more limpers have entered before them,
 * merging the one-limper and two-plus-limper cases into one stat. ProcessPlayerHand applies three
 * early-return filters, counts the opportunity, then counts a raise by checking the preflop action
 * string. Value reports raises over opportunities.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatBBLPFR : StatBase
    {
        #region Properties

        public override string Header => Localization.statBBLPFRHeader;
        public override string SearchTerms => Localization.statBBLPFRTerms;
        public override string UserStatname => Localization.statBBLPFRUn;
        public override StatCategories Category => StatCategories.vsLimpers;
        public override string NumericalSortKey1 => "00strategic";
        public override string HeaderMouseOverText => Localization.statBBLPFRMouseOverColumnHeader;
        public override string MouseOverText => Localization.StatMouseOverText(RaiseAfterLimpers, RaiseAfterLimpersRaisers);

        /// <summary>
        /// For example, 4 raises over 16 opportunities gives 0.25. With no opportunities it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value => RaiseAfterLimpers > 0 ? (decimal)RaiseAfterLimpersRaisers * 1.0m / RaiseAfterLimpers : decimal.MinValue;

        public override object Denominator => RaiseAfterLimpers;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion

        private int RaiseAfterLimpers;
        private int RaiseAfterLimpersRaisers;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.BigBlind) return;

            // Hands where stack sizes ruled out a preflop raise are dropped before the opportunity
            // is counted, so those spots do not dilute the percentage.
            if (playerhand.NoPfrPossibleDueToStackSizes) return;

            // Accepts either limper case and skips any other PreFlopActionFacingPlayer value.
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) return;

            System.Threading.Interlocked.Increment(ref RaiseAfterLimpers);

            // A raise as the first preflop action is marked by an "R" prefix on the action string.
            if (!playerhand.PreFlopActionsString.StartsWith("R")) return;

            System.Threading.Interlocked.Increment(ref RaiseAfterLimpersRaisers);
        }

        public override object Clone()
        {
            // The clone has fresh zero counters, not copies of this instance's counts.
            return new StatBBLPFR();
        }
    }
}
