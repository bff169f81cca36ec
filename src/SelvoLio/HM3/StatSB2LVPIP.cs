/*
 * Computes how often a small-blind player voluntarily puts money in preflop when facing two or
 * more limpers. Each ProcessPlayerHand call adds to the spot count and, when the hand's DidVpip
 * flag is set, to the played count. Value turns the two counts into a rate, and Denominator
 * exposes the sample size for aggregation.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSB2LVPIP : StatBase
    {
        /// <summary>
        /// Counts every small-blind hand facing two or more limpers; unlike StatSB2LPFR, no
        /// stack-size check removes hands.
        /// </summary>
        private int opportunities;
        private int voluntarilyPlayed;
        /// <summary>
        /// Processes a player's hand and extracts data specific to that hand
        /// </summary>
        /// <param name="playerhand">The <see cref="PlayerHand"/> to extract data from</param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                return;
            }
            // Atomic increment, so parallel processing into one instance keeps an exact count.
            Interlocked.Increment(ref opportunities);
            // voluntarilyPlayed is only incremented after opportunities, so it never exceeds it.
            if (!playerhand.DidVpip)
            {
                return;
            }
            Interlocked.Increment(ref voluntarilyPlayed);
        }
        public override string Header
        {
            get
            {
                return ProtectedStrings.Get(329478);
            }
        }
        public override string SearchTerms
        {
            get
            {
                return ProtectedStrings.Get(329516);
            }
        }
        public override string UserStatname
        {
            get
            {
                return ProtectedStrings.Get(329784);
            }
        }
        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsTwoPlusLimpers;
            }
        }
        public override string NumericalSortKey1
        {
            get
            {
                return ProtectedStrings.Get(329834);
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return ProtectedStrings.Get(329848);
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Starts with the same label key as StatSB2LPFR, then prints the opportunity count
                // followed by the played count.
                return ProtectedStrings.Get(329330) + this.opportunities.ToString() + ProtectedStrings.Get(330000) + this.voluntarilyPlayed.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // For example, 9 played of 20 opportunities gives 0.45. Dividing by 1.0m leaves
                // the value unchanged, and decimal.MinValue marks the no-data case when there were
                // no opportunities.
                return (this.opportunities <= 0) ? decimal.MinValue : ((decimal)this.voluntarilyPlayed / 1.0m / this.opportunities);
            }
        }
        public override object Denominator
        {
            get
            {
                return this.opportunities;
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
            // The new instance starts with zero counts rather than a copy of these.
            return new StatSB2LVPIP();
        }
    }
}
