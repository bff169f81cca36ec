/*
 * Measures how often a player in the cutoff opens with a preflop raise when nobody has entered the
 * pot before them. Every unopened cutoff hand passed to ProcessPlayerHand counts as a steal
 * chance. Those where DidPFR is true also count as steals. Value, Denominator and MouseOverText
 * read the two counters to report steals divided by chances. Clone produces an unrelated instance
 * with zero counts, so each copy accumulates on its own.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCOSteal : StatBase
    {
        /// <summary>
        /// Hands in which the cutoff raised preflop from an unopened pot. This is always a subset
        /// of stealOpportunityCount.
        /// </summary>
        private int stealCount;
        /// <summary>
        /// Every unopened cutoff hand seen, used as the denominator.
        /// </summary>
        private int stealOpportunityCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCOSteal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both tests are required. A pot that someone already entered is ignored, even if the
            // cutoff raises.
            if ((playerhand.Position == PositionType.Cutoff) && (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened))
            {
                // The increment is atomic, so concurrent calls cannot lose a count.
                Interlocked.Increment(ref this.stealOpportunityCount);
                // DidPFR decides the steal; how the player acted when not raising makes no
                // difference to either counter.
                if (playerhand.DidPFR)
                {
                    Interlocked.Increment(ref this.stealCount);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Steal";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of times Cutoff stole from the Cutoff position.<br>(# times Cutoff cut stole / Opportunities from Cutoff Position)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts in the order chances, then steals, rather than any
                // percentage.
                return ("Cutoff was able to steal " + this.stealOpportunityCount.ToString() + " times from the late cut position.<br>Player stole " + this.stealCount.ToString());
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "1";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Editor7 Curator7 BBet Stl CO Cutoff Cut Steal PriorAction";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of stealing hands";
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Steal;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stealOpportunityCount;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No chances means no ratio; decimal.MinValue marks the empty state in place of a
                // division by zero.
                if (this.stealOpportunityCount <= 0)
                {
                    return decimal.MinValue;
                }
                // 7 steals in 20 chances gives 0.35, a fraction between 0 and 1.
                return (((decimal) this.stealCount) * 1.0M) / ((decimal) this.stealOpportunityCount);
            }
        }
    }
}
