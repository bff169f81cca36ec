/*
 * Measures how often a player other than the hero, out of position on a flop that exactly two
 * players saw, makes a continuation bet when one was possible, counting only hands where
 * MaxStreetSeenByOpponentHero is past preflop. Each call to ProcessPlayerHand looks at one player
 * hand and may raise two counters on the instance. Value, Denominator and MouseOverText read those
 * counters back. Clone hands out a new instance with both counters at zero.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatFlopCBetOOPVsHero : StatBase
    {
        /// <summary>
        /// Counts flop cbets made. It is only raised just after _denominator, so it never exceeds
        /// it.
        /// </summary>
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
                    // Interlocked keeps each increment atomic, so no count is lost if several
                    // threads feed hands into the same instance.
                    Interlocked.Increment(ref _denominator);

                    if (playerhand.FlopContinuationBetMade)
                    {
                        // Value divides this by _denominator. For example, 3 cbets in 8 chances
                        // gives 0.375, and with no chances Value is decimal.MinValue, so it never
                        // divides by zero.
                        Interlocked.Increment(ref _numerator);
                    }
                }
            }
        }

        public override string Header => StringResources.Get(208452);
        public override string SearchTerms => StringResources.Get(208498);
        public override string UserStatname => StringResources.Get(208740);
        public override StatCategories Category => StatCategories.vsHero;
        public override string NumericalSortKey1 => StringResources.Get(206012);
        public override string HeaderMouseOverText => StringResources.Get(208786);

        public override string MouseOverText => StringResources.Get(208920) + _denominator.ToString() + StringResources.Get(205222) + _numerator.ToString();

        /// <summary>
        /// fraction of participating hands in which the player cbet the flop
        /// </summary>
        public override object Value => _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;

        /// <summary>
        /// Exposes the raw chance count as a boxed int, apart from the ratio in Value.
        /// </summary>
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Counts are not copied; the clone starts empty.
            return new StatFlopCBetOOPVsHero();
        }
    }
}
