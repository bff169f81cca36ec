/*
 * Measures how often a player other than the hero makes a flop continuation bet when one was
 * possible. It counts only hands where that player is in position, exactly two players saw the
 * flop, MaxStreetSeenByOpponentHero is past preflop, and an extra preflop filter passes.
 * ProcessPlayerHand narrows each hand through nested checks and then raises the shared chance and
 * bet counters. Value turns the counters into a ratio, and MouseOverText prints both raw counts.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatFlopCBetRsdPotIPVsHero : StatBase
    {
        int _numerator = 0;
        int _denominator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //player hasn't folded
            if ((playerhand.NumberOfPlayersSawFlop == 2) && (playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop) && (!playerhand.IsHero))
            {
                //player has option to cbet and is in position
                if ((playerhand.FlopContinuationBetPossible) && (playerhand.InPositionOnFlop))
                {
                    // The first two tests already rule out a faced or made four-bet, so the last
                    // group can only pass when FirstThreeBetPlayerName is empty.
                    // PreflopActionsString must also be at most two characters long. A hand that
                    // fails here adds to neither counter.
                    if ((!playerhand.FacingPreflopFourBet) && (!playerhand.DidFourBet) && (playerhand.PreflopActionsString.Length <= 2) && ((playerhand.FirstThreeBetPlayerName == string.Empty) || (playerhand.FacingPreflopFourBet) || (playerhand.DidFourBet)))
                    {

                        // This is raised before the cbet is checked, so every counted cbet is also
                        // a counted chance.
                        Interlocked.Increment(ref _denominator);

                        if (playerhand.FlopContinuationBetMade)
                        {
                            Interlocked.Increment(ref _numerator);
                        }
                    }

                }
            }
        }

        public override string Header => StringResources.Get(209000);
        public override string SearchTerms => StringResources.Get(207970);
        public override string UserStatname => StringResources.Get(209060);
        public override StatCategories Category => StatCategories.vsHero;
        public override string NumericalSortKey1 => StringResources.Get(206012);
        public override string HeaderMouseOverText => StringResources.Get(209126);

        /// <summary>
        /// Built fresh on each read from the current counters, so it shows hands processed up to
        /// that moment.
        /// </summary>
        public override string MouseOverText => StringResources.Get(209298) + _denominator.ToString() + StringResources.Get(205222) + _numerator.ToString();

        /// <summary>
        /// fraction of participating hands in which the player cbet the flop
        /// </summary>
        public override object Value => _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;
        /// <summary>
        /// Value gives the ratio as a decimal: 2 cbets over 5 chances gives 0.4. When nothing
        /// qualified it returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; accumulated counts stay with the
            // original.
            return new StatFlopCBetRsdPotIPVsHero();
        }
    }
}
