/*
 * Computes how often a small-blind player raises preflop when two or more players have limped in
 * front. Each hand is passed to ProcessPlayerHand, which updates two counters: the number of
 * qualifying spots and the number of raises in those spots. Value, Denominator and MouseOverText
 * read those counters, while the other properties return fixed labels and classification for the
 * stat.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatSB2LPFR : StatBase
    {
        /// <summary>
        /// Small-blind hands facing two or more limpers where stacks allow a raise; raised only
        /// grows after this does, so it never exceeds this count.
        /// </summary>
        private int opportunities;
        private int raised;
        /// <summary>
        /// Processes a player's hand and extracts data specific to that hand
        /// </summary>
        /// <param name="playerhand">The <see cref="PlayerHand"/> to extract data from</param>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand failing any of the three checks touches neither counter, so spots where
            // stacks rule out a raise are not counted as missed raises.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers || playerhand.NoPfrPossibleDueToStackSizes)
            {
                return;
            }
            // Interlocked makes the increment atomic, so hands processed in parallel into one
            // instance are not lost.
            Interlocked.Increment(ref opportunities);
            // A raise is recognised by the preflop action string beginning with a looked-up
            // prefix, not by a flag on the hand.
            if (!playerhand.PreFlopActionsString.StartsWith(ProtectedStrings.Get(4500)))
            {
                return;
            }
            Interlocked.Increment(ref raised);
        }
        public override string Header
        {
            get
            {
                return ProtectedStrings.Get(328884);
            }
        }
        public override string SearchTerms
        {
            get
            {
                return ProtectedStrings.Get(328920);
            }
        }
        public override string UserStatname
        {
            get
            {
                return ProtectedStrings.Get(329134);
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
                return ProtectedStrings.Get(329182);
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return ProtectedStrings.Get(329196);
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Joins looked-up labels with the raw counts, opportunities first and raises
                // second.
                return ProtectedStrings.Get(329330) + this.opportunities.ToString() + ProtectedStrings.Get(329398) + this.raised.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // For example, 3 raises in 12 opportunities gives 0.25. With no opportunities it
                // returns decimal.MinValue as a no-data value instead of dividing by zero.
                return (this.opportunities <= 0) ? decimal.MinValue : ((decimal)this.raised / 1.0m / this.opportunities);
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
        /// <summary>
        /// Returns a new instance with zero counts; accumulated totals are not copied.
        /// </summary>
        public override object Clone()
        {
            return new StatSB2LPFR();
        }
    }
}
