/*
 * Tallies, for a player who opened an unraised pot preflop from early position, how many of those
 * opens then faced a 3-bet, and reports the ratio. ProcessPlayerHand runs once per hand and may
 * run on several threads, so both counters change only through Interlocked.Increment; the display
 * properties read the counters directly.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPOverallRaise3Bet : StatBase
    {
        private int mPreflopThreeBetOpportunity;
        private int mPreflopThreeBetMade;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingUnraisedPotPreflop || !playerhand.DidPFR || playerhand.Position != PositionType.EarlyPosition)
            {
                return;
            }
            // Every hand that passes the filter adds one opportunity before the 3-bet check, so
            // the made count can never exceed the opportunity count.
            Interlocked.Increment(ref mPreflopThreeBetOpportunity);
            if (playerhand.FacingPreflopThreeBet)
            {
                Interlocked.Increment(ref mPreflopThreeBetMade);
            }
        }

        public override string Header => "EP 3Bet%";

        public override string HeaderMouseOverText => "Early Position First to Raise Preflop 3-Bet%";

        public override string MouseOverText => "Made " + mPreflopThreeBetMade + " 3-Bets out of " + mPreflopThreeBetOpportunity;

        /// <summary>
        /// The value is a fraction, not a number times 100: 3 made out of 12 opportunities gives
        /// 0.25. With no opportunities it returns decimal.MinValue.
        /// </summary>
        public override object Value => mPreflopThreeBetOpportunity > 0 ? (decimal) mPreflopThreeBetMade*1.0m/mPreflopThreeBetOpportunity : decimal.MinValue;

        public override object Denominator => mPreflopThreeBetOpportunity;

        public override StatCategories Category => StatCategories.FourBetPlus;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override string SearchTerms => "3bet 3-bet monster stack fearless three bet squeeze raise preflop early";

        public override object Clone()
        {
            return new StatEPOverallRaise3Bet();
        }
    }
}
