/*
 * Measures how often a non-hero player continuation-bets the flop while out of position, heads-up
 * on the flop against the hero, in pots that meet a four-bet condition. Each processed hand either
 * fails the filter and changes nothing, or adds one opportunity plus one bet if a continuation bet
 * was made. Value, Denominator and MouseOverText are derived from those two counters when read,
 * and Clone returns an empty tracker. Apart from the position check and labels it matches the
 * in-position version.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopCBetFourBetPotOOPVsHero : StatBase
    {
        private int opportunities;
        private int cbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All six clauses must hold: a heads-up flop, MaxStreetSeenByOpponentHero later than
            // Preflop, a non-hero player, a possible continuation bet, and out of position. The
            // final clause is satisfied by a four-bet faced or made, or by a preflop action string
            // longer than two characters.
            if (playerhand.NumberOfPlayersSawFlop == 2
                && playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop
                && !playerhand.IsHero
                && playerhand.FlopContinuationBetPossible
                && playerhand.OutOfPositionOnFlop
                && (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2))
            {
                // Interlocked increments keep the count exact if hands are processed on several
                // threads against the same instance.
                Interlocked.Increment(ref opportunities);
                if (playerhand.FlopContinuationBetMade)
                {
                    Interlocked.Increment(ref cbets);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "vsH OOP CBet"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCBetFourBetPotOOPvsHero"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet Success 4Bet Pot OOP Vs Hero"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsHero; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "4"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop CBet % When First To Act on Flop in a Three Bet Pot"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Total Showdowns with Hero: " + opportunities.ToString() + "\nPlayer CBet: " + cbets.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bets over opportunities as a fraction with the 1.0 decimal constant: 3 bets in 6
                // opportunities gives 0.5. A player with no opportunities gets decimal.MinValue
                // rather than a division by zero.
                return opportunities > 0 ? (decimal)cbets * new decimal(10, 0, 0, false, 1) / (decimal)opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return opportunities; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with zeroed counters; accumulated counts are not copied.
            return new StatFlopCBetFourBetPotOOPVsHero();
        }
    }
}
