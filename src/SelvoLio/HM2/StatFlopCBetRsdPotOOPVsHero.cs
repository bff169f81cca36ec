/*
 * Applies the same heads-up and preflop filters as the in-position variant, but only to players
 * out of position on the flop. For each hand it reports whether such a player, other than the
 * hero, made the continuation bet they had the chance to make. ProcessPlayerHand feeds two
 * counters on the instance. Value, Denominator and MouseOverText only read them, so the order of
 * calls matters only in that reads show hands already processed.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatFlopCBetRsdPotOOPVsHero : StatBase
    {
        int _numerator = 0;
        int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //player hasn't folded
            if ((playerhand.NumberOfPlayersSawFlop == 2) && (playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop) && (!playerhand.IsHero))
            {
                //player has option to cbet and is not in position
                if ((playerhand.FlopContinuationBetPossible) && (playerhand.OutOfPositionOnFlop))
                {
                    // The four-bet exclusions come first, which leaves an empty
                    // FirstThreeBetPlayerName as the only way through the final group.
                    // PreflopActionsString must also be no longer than two characters. Any hand
                    // failing this is dropped without touching either counter.
                    if ((!playerhand.FacingPreflopFourBet) && (!playerhand.DidFourBet) && (playerhand.PreflopActionsString.Length <= 2) && ((playerhand.FirstThreeBetPlayerName == string.Empty) || (playerhand.FacingPreflopFourBet) || (playerhand.DidFourBet)))
                    {

                        // Every chance is recorded here before the cbet check, which keeps
                        // _numerator at or below _denominator.
                        Interlocked.Increment(ref _denominator);

                        if (playerhand.FlopContinuationBetMade)
                        {
                            // Interlocked makes the increment atomic for concurrent callers.
                            Interlocked.Increment(ref _numerator);
                        }
                    }

                }
            }
        }

        public override string Header => StringResources.Get(209392);
        public override string SearchTerms => StringResources.Get(208498);
        public override string UserStatname => StringResources.Get(209454);
        public override StatCategories Category => StatCategories.vsHero;
        public override string NumericalSortKey1 => StringResources.Get(206012);
        public override string HeaderMouseOverText => StringResources.Get(209522);

        /// <summary>
        /// Concatenates resource text with the chance count and then the cbet count.
        /// </summary>
        public override string MouseOverText => StringResources.Get(209702) + _denominator.ToString() + StringResources.Get(205222) + _numerator.ToString();

        /// <summary>
        /// fraction of participating hands in which the player cbet the flop
        /// </summary>
        public override object Value => _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;

        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone carries no counts.
            return new StatFlopCBetRsdPotOOPVsHero();
        }
    }
}
