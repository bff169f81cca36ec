/*
 * Computes how often an early-position player squeezes when the first preflop raiser was also in
 * early position. Each ProcessPlayerHand call either ignores the hand or adds one to _denom. It
 * also adds one to _num when DidSqueeze is set. The HUD properties turn those two shared counters
 * into a fraction and a tooltip.
 */
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatEPSqzVsEPRaiser : StatBase
    {
        /// <summary>
        /// Number of squeezes made. It never exceeds _denom because it only increments after _denom
        /// in the same call.
        /// </summary>
        private int _num;
        /// <summary>
        /// Number of squeeze opportunities that met all three conditions.
        /// </summary>
        private int _denom;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold: the player is in early position, the first raiser is
            // in early position, and a squeeze opportunity exists.
            if (playerhand.Position != PositionType.EarlyPosition || playerhand.FirstRaiserPositionType != PositionType.EarlyPosition || !playerhand.CouldSqueeze)
                return;

            System.Threading.Interlocked.Increment(ref _denom);
            if (playerhand.DidSqueeze)
                System.Threading.Interlocked.Increment(ref _num);
        }

        public override string Header
        {
            get { return "EP-RSz %"; }
        }
        public override string SearchTerms
        {
            get { return "eprsz"; }
        }
        public override string UserStatname
        {
            get { return "EP vs EP Squeeze %"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            get { return "0"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "ONLY when the first raiser is from EP (UTG/UTG+1):\rPercentage of times you had an opportunity to raise, or raise-and-call, or re-raise or re-raise-and-call after there was a raise and at least one caller (squeeze opportunity) and then chose to RAISE, when facing BBSB, another caller, or a raise."; }
        }

        public override string MouseOverText
        {
            get
            {
                return "\r#Opportunities to Re-Raise/Squeeze: " + _denom.ToString() +
                       "\r#Times Re-Raised/Squeezed: " + _num.ToString();
            }
        }

        public override object Value
        {
            // For example, 1 squeeze in 10 opportunities returns 0.1m. Returns decimal.MinValue
            // when there were no opportunities.
            get { return _denom > 0 ? (decimal)_num * 1.0m / _denom : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _denom; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Returns a new instance starting at zero.
            return new StatEPSqzVsEPRaiser();
        }



    }
}
