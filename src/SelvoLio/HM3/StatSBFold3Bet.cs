/*
 * Computes how often a small-blind player folds to a preflop three-bet. It uses the same entry
 * filter as StatSBCall3Bet but counts FoldedToPreFlopThreeBet instead of calls. ProcessPlayerHand
 * updates a faced counter and a folded counter. Value divides the folded count by the faced count,
 * and Denominator exposes the number faced.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSBFold3Bet : StatBase
    {
        /// <summary>
        /// Every small-blind hand with FacingPreFlopThreeBet set; there is no stack-size or
        /// playability filter.
        /// </summary>
        private int facedThreeBet;
        private int foldedToThreeBet;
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
            // Atomic increment, so hands processed in parallel into one instance are all counted.
            Interlocked.Increment(ref facedThreeBet);
            // Folds are only counted after the faced count rises, so foldedToThreeBet can never
            // exceed facedThreeBet.
            if (!playerhand.FoldedToPreFlopThreeBet)
            {
                return;
            }
            Interlocked.Increment(ref foldedToThreeBet);
        }
        public override string Header
        {
            get
            {
                return ProtectedStrings.Get(331616);
            }
        }
        public override string SearchTerms
        {
            get
            {
                return ProtectedStrings.Get(331668);
            }
        }
        public override string UserStatname
        {
            get
            {
                return ProtectedStrings.Get(331908);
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
                return ProtectedStrings.Get(331942);
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return ProtectedStrings.Get(331956);
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Reuses the leading label key of StatSBCall3Bet, then prints the faced count
                // followed by the folded count.
                return ProtectedStrings.Get(330514) + this.facedThreeBet.ToString() + ProtectedStrings.Get(332074) + this.foldedToThreeBet.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // For example, 5 folds of 20 three-bets gives 0.25. With no three-bets faced, it
                // returns decimal.MinValue as a no-data value instead of dividing by zero.
                return (this.facedThreeBet <= 0) ? decimal.MinValue : ((decimal)this.foldedToThreeBet * 1.0m / this.facedThreeBet);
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
            // Returns an empty instance; the counts gathered here are not copied.
            return new StatSBFold3Bet();
        }
    }
}
