/*
 * Among hands where the cutoff opened with a raise into an unraised pot, measures the share where
 * that raise then faced a three-bet. Its filter and counters follow the same logic as
 * StatCORaise3Bet, with the conditions checked in a different order.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOOverallRaise3Bet : StatBase
    {
        int NumUnRaisedPFCo = 0;
        int NumUnRaisedPFRCo = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingUnraisedPotPreflop || !playerhand.DidPFR || playerhand.Position != PositionType.Cutoff)
                return;

            Interlocked.Increment(ref NumUnRaisedPFCo);

            // Every qualifying open is already in the denominator by this point. Only opens that
            // meet a three-bet go on to raise the numerator.
            if (!playerhand.FacingPreflopThreeBet)
                return;

            Interlocked.Increment(ref NumUnRaisedPFRCo);
        }

        public override string Header => "Co O.R.F";
        public override string HeaderMouseOverText => "Cut off Raise th Flop Vs Raiser";
        public override string MouseOverText => "Raise th Flop Vs Raiser " + NumUnRaisedPFRCo + " out of " + NumUnRaisedPFCo + " Times";
        /// <summary>
        /// For example, 1 three-bet in 4 opens gives 0.25m. With no opens it returns
        /// decimal.MinValue.
        /// </summary>
        public override object Value => NumUnRaisedPFCo > 0 ? (decimal)NumUnRaisedPFRCo * 1.0m / (decimal)NumUnRaisedPFCo : decimal.MinValue;
        public override object Denominator => NumUnRaisedPFCo;
        public override StatCategories Category => StatCategories.FourBetPlus;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;
        public override string SearchTerms => "HM2CO F+";
        public override object Clone()
        {
            return new StatCOOverallRaise3Bet();
        }
    }
}
