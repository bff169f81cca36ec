/*
 * Counts four-bet opportunities and four-bets made. A hand is an opportunity only when the steal
 * situation is StealPossibleAndMade, the preflop action string has at least two characters,
 * CouldFourBet holds and the player sits in the cutoff, button or small blind. Opportunities and
 * made four-bets feed Value as a ratio, and Denominator exposes the opportunity count for
 * averaging. Counters are updated with Interlocked, so concurrent hand processing keeps every
 * increment.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Measures how often a player in cutoff, button or small blind who could four-bet after a
    /// steal-possible-and-made spot had a preflop line starting with "RR".
    /// </summary>
    public class StatFourBetvsResteal : StatBase
    {
        private int numberOfFourBetOpportunities;

        private int numberOfTimesFourBet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Because && binds tighter than ||, the position test acts as one term: the method
            // returns when the position is none of the three seats. A one-character line such as
            // "R" or "C" never counts as an opportunity.
            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade || playerhand.PreflopActionsString.Length <= 1 || !playerhand.CouldFourBet || playerhand.Position != PositionType.Cutoff && playerhand.Position != PositionType.Button && playerhand.Position != PositionType.SmallBlind)
                return;
            Interlocked.Increment(ref numberOfFourBetOpportunities);
            // Any line beginning with "RR" counts as made, so "RR" and "RRC" both qualify.
            if (!playerhand.PreflopActionsString.StartsWith("RR"))
                return;
            Interlocked.Increment(ref numberOfTimesFourBet);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "4B% vs Mp";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FourBetvsResteal";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "4Bet% vs multiple raisers";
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

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0600";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Number of times you 4Bet vs multiple raisers";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows the raw counts behind the percentage, for example "Opportunities: 10
                // Actually Made: 3".
                return "Opportunities: " + numberOfFourBetOpportunities + "     Actually Made: " + numberOfTimesFourBet;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Ten opportunities with three four-bets give 0.3. With no opportunities,
                // decimal.MinValue replaces the ratio.
                return numberOfFourBetOpportunities <= 0 ? decimal.MinValue : (decimal)numberOfTimesFourBet * 1.0m / (decimal)numberOfFourBetOpportunities;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return numberOfFourBetOpportunities;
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

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone has zero counters and keeps no state from this instance.
            return new StatFourBetvsResteal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFourBetvsResteal()
        {
        }
    }
}
