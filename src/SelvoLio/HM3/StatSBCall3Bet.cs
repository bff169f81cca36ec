/*
 * Computes how often a small-blind player calls when facing a preflop three-bet. ProcessPlayerHand
 * counts each qualifying spot and, among those, the calls, using flags already set on the hand.
 * Value divides the two counts, and Denominator reports how many three-bets were faced.
 * StatSBFold3Bet applies the same filter but counts folds instead.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBCall3Bet : StatBase
    {
        /// <summary>
        /// Every small-blind hand with FacingPreFlopThreeBet set; no playability or stack-size
        /// check narrows it.
        /// </summary>
        private int facedThreeBet;
        private int calledThreeBet;
        /// <summary>
        /// Processes a player's hand and extracts data specific to that hand
        /// </summary>
        /// <param name="playerhand">The <see cref="PlayerHand"/> to extract data from</param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind || !playerhand.FacingPreFlopThreeBet)
            {
                return;
            }
            // Atomic increment, so counts from hands processed in parallel are not lost.
            Interlocked.Increment(ref facedThreeBet);
            // Calls are only counted after the faced count rises, which keeps calledThreeBet no
            // larger than facedThreeBet.
            if (!playerhand.CalledPreFlopThreeBet)
            {
                return;
            }
            Interlocked.Increment(ref calledThreeBet);
        }
        public override string Header
        {
            get
            {
                return ProtectedStrings.Get(330082);
            }
        }
        public override string SearchTerms
        {
            get
            {
                return ProtectedStrings.Get(330116);
            }
        }
        public override string UserStatname
        {
            get
            {
                return ProtectedStrings.Get(330354);
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsThreeBet;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return ProtectedStrings.Get(330382);
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return ProtectedStrings.Get(330396);
            }
        }
        public override string MouseOverText
        {
            get
            {
                // The leading label key is shared with StatSBFold3Bet, followed by the faced count
                // and then the called count.
                return ProtectedStrings.Get(330514) + this.facedThreeBet.ToString() + ProtectedStrings.Get(330560) + this.calledThreeBet.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // Multiplying by 1.0m leaves the ratio unchanged. For example, 6 calls of 15
                // three-bets gives 0.4, and no three-bets gives decimal.MinValue as a no-data
                // value.
                return (this.facedThreeBet <= 0) ? decimal.MinValue : ((decimal)this.calledThreeBet * 1.0m / this.facedThreeBet);
            }
        }
        public override object Denominator
        {
            get
            {
                return this.facedThreeBet;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        public override object Clone()
        {
            // Returns an instance with empty counters, not a copy of these.
            return new StatSBCall3Bet();
        }
    }
}
