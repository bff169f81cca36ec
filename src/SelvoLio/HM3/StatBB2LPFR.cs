using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts big-blind hands facing two or more limpers where a raise was possible, and how often
    /// the action string starts with "R".
    /// </summary>
    public class StatBB2LPFR : StatBase
    {
        #region Properties

        public override string Header                 => Localization.statBB2LPFRHeader;
        public override string SearchTerms            => Localization.statBB2LPFRTerms;
        public override string UserStatname           => Localization.statBB2LPFRUn;
        public override StatCategories Category       => StatCategories.vsTwoPlusLimpers;
        public override string NumericalSortKey1   => "00strategic";
        public override string HeaderMouseOverText    => Localization.statBB2LPFRMouseOverColumnHeader;
        public override string MouseOverText          => Localization.StatMouseOverText(RaiseLimpers, RaiseLimpersRaisers);

        /// <summary>
        /// e.g. 2 matches over 8 opportunities gives 0.25; decimal.MinValue marks "no data" when
        /// the denominator is zero.
        /// </summary>
        public override object Value => RaiseLimpers > 0 ? (decimal)RaiseLimpersRaisers * 1.0m / RaiseLimpers : decimal.MinValue;

        public override object Denominator => RaiseLimpers;

        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        #endregion

        private int RaiseLimpers;
        private int RaiseLimpersRaisers;
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where stack sizes rule out a raise are excluded so they do not dilute the
            // denominator.
            if (playerhand.Position != PositionType.BigBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers || playerhand.NoPfrPossibleDueToStackSizes) return;

            System.Threading.Interlocked.Increment(ref RaiseLimpers);

            // The numerator test is a prefix match on the preflop action string; hands whose
            // string does not start with "R" count only as opportunities.
            if (!playerhand.PreFlopActionsString.StartsWith("R")) return;

            System.Threading.Interlocked.Increment(ref RaiseLimpersRaisers);
        }

        public override object Clone()
        {
            // Produces an empty instance; accumulated counts are not carried over.
            return new StatBB2LPFR();
        }
    }
}
