/*
 * Estimates a 4-bet frequency by multiplying two rates taken from playable hands. The first is how
 * often the player 4-bets when facing a 3-bet with the option to 4-bet. The second is how often
 * the player raised when facing an unraised pot preflop. ProcessPlayerHand updates the counters
 * with Interlocked increments, Value multiplies the two rates, and Denominator and MouseOverText
 * expose the raw counts behind them.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatFourBetRange : StatBase
    {
        private int _fourBets = 0;
        private int _facingRFI = 0;
        private int _FacingRFI_GotElicited = 0;
        private int _facingElicitations = 0;
        private int _fbChances = 0;
        private int _RFICount = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands flagged as not playable add nothing to any counter.
            if (playerhand.IsHandPlayable == false) return;
            
            System.Threading.Interlocked.Increment(ref _fbChances);

            if (playerhand.DidPfr)
                System.Threading.Interlocked.Increment(ref _RFICount);

            if (playerhand.FacingUnraisedPotPreFlop)
            {
                System.Threading.Interlocked.Increment(ref _facingRFI);
                // Raising here is read from DidPfr, so in an unraised pot the same flag feeds both
                // _RFICount and this counter.
                if (playerhand.DidPfr)
                    System.Threading.Interlocked.Increment(ref _FacingRFI_GotElicited);
            }

            // A 4-bet chance needs both a 3-bet faced and the ability to 4-bet. If either is
            // missing, processing ends, but the preflop counters above have already been updated.
            if (playerhand.FacingPreFlopThreeBet == false) return;
            if (playerhand.CouldFourBet == false) return;

            System.Threading.Interlocked.Increment(ref _facingElicitations);

            if (playerhand.DidFourBet == false) return;

            System.Threading.Interlocked.Increment(ref _fourBets);

        }

        public override string Header => "4-Bet%";

        public override string SearchTerms => "Four Bet Range";

        public override string UserStatname => "% 4-Bet Range";

        public override StatCategories Category => StatCategories.FourBetPlus;

        public override string NumericalSortKey1 => "64000";

        public override string HeaderMouseOverText => "Percent 4 Bet";

        public override string MouseOverText
        {
            get { return "4-Bet " + _fourBets.ToString() + "/" + _facingElicitations.ToString() + " RFI/RFI " + _FacingRFI_GotElicited.ToString() + "/" + _facingRFI.ToString(); }
        }

        public override object Value
        {
            get
            {
                // Both rates need a nonzero base, otherwise decimal.MinValue is returned. Example:
                // 2 four-bets from 10 chances and 5 raises from 20 unraised pots give 0.2 × 0.25 =
                // 0.05.
                if ((_facingElicitations > 0) && (_facingRFI > 0))
                    return ((decimal)_fourBets) * 1.0M / ((decimal)_facingElicitations) * (((decimal)_FacingRFI_GotElicited) * 1.0M / ((decimal)_facingRFI));
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Holds the numerators and bases together in the order four-bets, raises facing an
                // unraised pot, four-bet chances, unraised pots faced, so both rates can be
                // rebuilt from the raw counts.
                return new Tuple<decimal, decimal, decimal, decimal>(
                    ((decimal)_fourBets) * 1.0M,
                    ((decimal)_FacingRFI_GotElicited) * 1.0M,
                    ((decimal)_facingElicitations) * 1.0M,
                    ((decimal)_facingRFI) * 1.0M
                    );
            }
        }

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatFourBetRange();
        }
    }
}
