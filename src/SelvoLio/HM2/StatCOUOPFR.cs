/*
 * Computes how often a player in the cutoff raises first into an unopened pot, out of all unopened
 * cutoff hands. ProcessPlayerHand counts the chance and then reads the preflop action string to
 * decide whether the first action was a raise. It does not use DidPFR as StatCOSteal does. The
 * getters read the two counters to report the fraction, its denominator and a tooltip. Interlocked
 * keeps concurrent counting intact, and Clone starts from zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCOUOPFR : StatBase
    {
        /// <summary>
        /// Unopened cutoff hands; denominator of the stat.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Hands whose first preflop action was a raise. Only raised inside the opportunity branch,
        /// so it never exceeds opportunityCount.
        /// </summary>
        private int raiseFirstInCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCOUOPFR();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only cutoff hands where nobody has acted voluntarily before the player are
            // considered; all others leave both counters unchanged.
            if ((playerhand.Position == PositionType.Cutoff) && (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened))
            {
                Interlocked.Increment(ref this.opportunityCount);
                // The first recorded action must be the letter R. A string starting with a call, a
                // fold or anything else is not counted. PreflopActionsString must not be null
                // here, or StartsWith throws.
                if (playerhand.PreflopActionsString.StartsWith("R"))
                {
                    Interlocked.Increment(ref this.raiseFirstInCount);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "UO PFR";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of hands where player raised while unopened from Cutoff position.<br>(PFR from Cutoff when unopened / Opportunities from Cutoff)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Lists the chance count, then the raise-first-in count, as raw numbers.
                return ("Cutoff had a choice to play voluntarily " + this.opportunityCount.ToString() + " times from the cutoff position.<br>Player raised first in " + this.raiseFirstInCount.ToString());
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Curator7 Editor7 CutOff CO steal PreAction all";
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
                return StatCategories.General;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.opportunityCount;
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
                // With no chances, decimal.MinValue signals missing data instead of a division by
                // zero.
                if (this.opportunityCount <= 0)
                {
                    return decimal.MinValue;
                }
                // Raises over chances: 8 of 40 yields 0.2.
                return (((decimal) this.raiseFirstInCount) * 1.0M) / ((decimal) this.opportunityCount);
            }
        }
    }
}
