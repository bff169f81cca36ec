/*
 * Counts the cutoff's open raises in unraised pots, and separately those opens that later face a
 * three-bet. Value reports the second count as a share of the first. Clone returns an instance
 * with both counters at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCORaise3Bet : StatBase
    {
        int NumUnRaisedPFCO = 0;
        int NumUnRaisedPFRCO = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three conditions must hold: the player is in the cutoff, the pot is unraised
            // when they act, and they raised preflop.
            if (playerhand.Position != PositionType.Cutoff || !playerhand.FacingUnraisedPotPreflop || !playerhand.DidPFR)
                return;

            Interlocked.Increment(ref NumUnRaisedPFCO);

            // An early return here leaves this hand as an opportunity without a three-bet.
            if (!playerhand.FacingPreflopThreeBet)
                return;

            Interlocked.Increment(ref NumUnRaisedPFRCO);
        }

        public override string Header => "Co R.F";
        public override string HeaderMouseOverText => "Cut off Raise the Flop Vs Raiser";
        public override string MouseOverText => "Raise the Flop Vs Raiser " + NumUnRaisedPFRCO + " out of " + NumUnRaisedPFCO + " Times";
        /// <summary>
        /// For example, 3 three-bets over 12 opens gives 0.25m; zero opens returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value => NumUnRaisedPFCO > 0 ? (decimal)NumUnRaisedPFRCO * 1.0m / (decimal)NumUnRaisedPFCO : decimal.MinValue;
        public override object Denominator => NumUnRaisedPFCO;
        public override StatCategories Category => StatCategories.FourBetPlus;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override string SearchTerms => "HM2CO R.F";
        public override object Clone()
        {
            return new StatCORaise3Bet();
        }
    }
}
