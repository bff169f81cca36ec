/*
 * Counts early-position opens of unraised pots preflop as opportunities, and counts those opens
 * that then faced a 3-bet as made; the stat value is the ratio of the two. Counters change only by
 * Interlocked.Increment, so concurrent ProcessPlayerHand calls lose no counts.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPRaise3Bet : StatBase
    {
        private int mPreflopThreeBetOpportunity;
        private int mPreflopThreeBetMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Position is tested first. A hand that fails any one of the three tests is skipped
            // without touching either counter.
            if (playerhand.Position != PositionType.EarlyPosition || !playerhand.FacingUnraisedPotPreflop || !playerhand.DidPFR)
            {
                return;
            }
            Interlocked.Increment(ref mPreflopThreeBetOpportunity);
            if (playerhand.FacingPreflopThreeBet)
            {
                Interlocked.Increment(ref mPreflopThreeBetMade);
            }
        }

        public override string Header => "EP 3Bet%";

        public override string HeaderMouseOverText => "Early Position First to Raise Preflop 3-Bet%";

        public override string MouseOverText => "Made " + mPreflopThreeBetMade + " 3-Bets out of " + mPreflopThreeBetOpportunity;

        public override object Value => mPreflopThreeBetOpportunity > 0 ? (decimal)mPreflopThreeBetMade * 1.0m / mPreflopThreeBetOpportunity : decimal.MinValue;

        public override object Denominator => mPreflopThreeBetOpportunity;

        public override StatCategories Category => StatCategories.FourBetPlus;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "3bet 3-bet monster stack fearless three bet squeeze raise preflop early";

        public override object Clone()
        {
            // A clone starts with both counters at zero; counts gathered so far are not carried
            // over.
            return new StatEPRaise3Bet();
        }
    }
}
