/*
 * Measures how often the small blind calls when facing a preflop 3-bet. Every small-blind hand
 * flagged FacingPreflopThreeBet increments _threeBetOpportunity, and those also flagged
 * CalledPreflopThreeBet increment _threeBet. Value divides the second count by the first, and
 * Denominator returns the first. A separate fold-to-3-bet stat uses the same opportunity filter
 * with the fold flag in place of the call flag.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    public class StatSBCall3Bet : StatBase
    {
        /// <summary>
        /// The number of threebet opportunity
        /// </summary>
        int _threeBetOpportunity;

        /// <summary>
        /// The number of threebets
        /// </summary>
        int _threeBet;

        /// <summary>
        /// Updates the call 3-Bet stats
        /// </summary>
        /// <param name="playerhand">The player hand</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any hand not in the small blind, or not facing a 3-bet, returns early and touches
            // neither counter.
            if (playerhand.Position != PositionType.SmallBlind || !playerhand.FacingPreflopThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _threeBetOpportunity);

            // Despite its name, _threeBet holds calls of the 3-bet, not 3-bets made.
            if (playerhand.CalledPreflopThreeBet)
            {
                System.Threading.Interlocked.Increment(ref _threeBet);
            }
        }

        public override string Header
        {
            get
            {
                return "SB Call 3-Bet";
            }
        }

        public override string SearchTerms
        {
            get { return "sb,call-3,call 3,3-bet,vs3b,call 3-bet,sb call 3-bet"; }
        }

        public override string UserStatname { get { return "SB Call 3-Bet"; } }

        public override StatCategories Category
        {
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "002005";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB Call 3-bet%";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Opportunities: " + _threeBetOpportunity + ", Hands: " + _threeBet;
            }
        }

        public override object Value
        {
            get
            {
                // Calls divided by opportunities; for example 2 calls in 8 spots gives 0.25. When
                // there are no opportunities it returns decimal.MinValue.
                return (_threeBetOpportunity > 0 ? (decimal)_threeBet * 1.0m / (decimal)_threeBetOpportunity : decimal.MinValue);
            }
        }

        public override object Denominator
        {
            get
            {
                // Returns the opportunity count, the same value Value divides by.
                return _threeBetOpportunity;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // Returns a fresh instance whose counters are zero.
            return new StatSBCall3Bet();
        }
    }
}
