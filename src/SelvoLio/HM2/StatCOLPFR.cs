/*
 * Measures how often the cutoff raises preflop when limpers are in front and stack sizes allow a
 * raise. Each qualifying hand adds an opportunity, and a hand whose actions start with "R" also
 * adds a raise. Clone starts a fresh instance at zero.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOLPFR : StatBase
    {
        int CountPFRTimes = 0;
        int PFRCount = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Because && binds tighter than ||, the two limper tests act as one clause. A hand is
            // counted only if it is in the cutoff, a raise is possible, and the player faces one
            // limper or two or more.
            if (playerhand.Position != PositionType.Cutoff || playerhand.NoPFRPossibleDueToStackSizes || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                return;

            Interlocked.Increment(ref CountPFRTimes);

            // A raise is recognised only when the preflop action string begins with "R"; other
            // first actions count as opportunities only.
            if (playerhand.PreflopActionsString.StartsWith("R"))
                Interlocked.Increment(ref PFRCount);
        }
        public override string Header => "COL PFR";
        public override string SearchTerms => "HM2CO LPFR C(c)";
        public override string UserStatname => "COL PFR";
        public override StatCategories Category => StatCategories.vsLimpers;
        public override string NumericalSortKey1 => "V14";
        public override string HeaderMouseOverText => "Cut Off Limped Pot Preflop Raise %";
        public override string MouseOverText => "PFR:" + PFRCount + " out of " + CountPFRTimes + " Times";
        /// <summary>
        /// For example, 2 raises in 8 limped spots gives 0.25m. Zero opportunities yields
        /// decimal.MinValue.
        /// </summary>
        public override object Value => CountPFRTimes > 0 ? (decimal)PFRCount * 1.0m / (decimal)CountPFRTimes : decimal.MinValue;
        public override object Denominator => CountPFRTimes;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone()
        {
            return new StatCOLPFR();
        }
    }
}
