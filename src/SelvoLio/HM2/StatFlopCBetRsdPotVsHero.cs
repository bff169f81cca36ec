/*
 * Measures how often a player other than the hero makes a flop continuation bet when possible, in
 * either position. It keeps the heads-up, MaxStreetSeenByOpponentHero and preflop filters used by
 * the positional variants. ProcessPlayerHand updates two counters on the instance with atomic
 * increments. The read-only members derive a ratio and a tooltip from those counters.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatFlopCBetRsdPotVsHero : StatBase
    {
        int _numerator = 0;
        int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //player hasn't folded
            if ((playerhand.NumberOfPlayersSawFlop == 2) && (playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop) && (!playerhand.IsHero))
            {
                //player has option to cbet
                if (playerhand.FlopContinuationBetPossible)
                {
                    // With no four-bet faced or made, the final group reduces to an empty
                    // FirstThreeBetPlayerName. PreflopActionsString must also be two characters or
                    // shorter. Hands failing this add nothing.
                    if ((!playerhand.FacingPreflopFourBet) && (!playerhand.DidFourBet) && (playerhand.PreflopActionsString.Length <= 2) && ((playerhand.FirstThreeBetPlayerName == string.Empty) || (playerhand.FacingPreflopFourBet) || (playerhand.DidFourBet)))
                    {

                        // This is raised before the cbet check so the ratio stays within 0 to 1.
                        Interlocked.Increment(ref _denominator);

                        if (playerhand.FlopContinuationBetMade)
                        {
                            Interlocked.Increment(ref _numerator);
                        }
                    }

                }
            }
        }

        public override string Header => StringResources.Get(209798);
        public override string SearchTerms => StringResources.Get(209852);
        public override string UserStatname => StringResources.Get(210062);
        public override StatCategories Category => StatCategories.vsHero;
        public override string NumericalSortKey1 => StringResources.Get(206012);
        public override string HeaderMouseOverText => StringResources.Get(210122);

        /// <summary>
        /// Built from live counter values each time it is read.
        /// </summary>
        public override string MouseOverText => StringResources.Get(210270) + _denominator.ToString() + StringResources.Get(205222) + _numerator.ToString();

        /// <summary>
        /// fraction of participating hands in which the player cbet the flop
        /// </summary>
        public override object Value => _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;

        /// <summary>
        /// Value is, for example, 0.5 for 6 cbets in 12 chances, and decimal.MinValue when there
        /// are no chances.
        /// </summary>
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with both counters at zero.
            return new StatFlopCBetRsdPotVsHero();
        }
    }
}
