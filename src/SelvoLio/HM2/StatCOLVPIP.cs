/*
 * Measures how often the cutoff voluntarily puts money in preflop after limpers. It uses the same
 * position and limper filter as the cutoff limped-pot raise stat but has no stack-size check, and
 * it relies on the hand's DidVPIP flag rather than parsing actions.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOLVPIP : StatBase
    {
        int Cout = 0;
        int Vpip = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // As with the raise stat, && binds before ||, so only cutoff hands facing one or more
            // limpers pass this check.
            if (playerhand.Position != PositionType.Cutoff || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                return;

            Interlocked.Increment(ref Cout);

            if (playerhand.DidVPIP)
                Interlocked.Increment(ref Vpip);
        }
        public override string Header => "COL Vpip";
        public override string SearchTerms => "HM2CO L V(voluntary) P(ut) I(n) P(ot)";
        public override string UserStatname => "COLVpip";
        public override StatCategories Category => StatCategories.vsLimpers;
        public override string NumericalSortKey1 => "V14";
        public override string HeaderMouseOverText => "Cut Off Limped Pot Voluntary Put Income Pot %";
        public override string MouseOverText => "PFR:" + Vpip + " out of " + Cout + " Times";
        /// <summary>
        /// For example, 5 voluntary entries in 10 spots gives 0.5m; with no spots it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value => Cout > 0 ? (decimal)Vpip * 1.0m / (decimal)Cout : decimal.MinValue;
        public override object Denominator => Cout;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override object Clone()
        {
            return new StatCOLVPIP();
        }
    }
}
