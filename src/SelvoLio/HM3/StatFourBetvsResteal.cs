/*
 * Measures how often a player four-bets when facing a resteal, as a percentage averaged across
 * players. ProcessPlayerHand counts an opportunity only when the steal situation is a made steal,
 * the preflop action string has more than one character, and the player could four-bet from the
 * cutoff, button or small blind. It counts a four-bet when that action string begins with a fixed
 * table string. Value divides the two counters, and Denominator exposes the opportunity count.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatFourBetvsResteal : StatBase
    {
        /// <summary>
        /// Both counters only rise, through Interlocked.Increment, so concurrent hand processing
        /// does not drop counts.
        /// </summary>
        private int opportunities;
        private int fourBets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands whose preflop action string has length 0 or 1 are skipped, along with every
            // steal situation other than a made steal.
            if ((playerhand.StealSituation != StealSituationType.StealPossibleAndMade) || (playerhand.PreFlopActionsString.Length <= 1))
            {
                return;
            }
            // Because && binds tighter than ||, this returns when the player could not four-bet or
            // holds none of the cutoff, button and small blind positions.
            if (!playerhand.CouldFourBet || ((playerhand.Position != PositionType.Cutoff) && (playerhand.Position != PositionType.Button)) && (playerhand.Position != PositionType.SmallBlind))
            {
                return;
            }
            Interlocked.Increment(ref opportunities);
            // A four-bet is only checked after its opportunity has been counted, so fourBets
            // cannot exceed opportunities.
            if (playerhand.PreFlopActionsString.StartsWith(EncodedStrings.Table.Get(118050)))
            {
                Interlocked.Increment(ref fourBets);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFourBetvsResteal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFourBetvsResteal();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244150);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244500);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (EncodedStrings.Table.Get(244660) + this.opportunities + EncodedStrings.Table.Get(240096) + this.fourBets);
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244486);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.opportunities;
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
                return StatCategories.vsThreeBet;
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

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244184);
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For example, 3 four-bets over 12 opportunities give 0.25; with no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                return ((this.opportunities > 0) ? ((decimal) ((this.fourBets * 1.0M) / ((decimal) this.opportunities))) : decimal.MinValue);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(244448);
            }
        }
    }
}
