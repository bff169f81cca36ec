/*
 * Measures the success rate of flop continuation bets, limited to hands where exactly two players
 * saw the flop. Like StatFlopCBetSuccess, it counts the player's own cbets rather than chances to
 * cbet, and it applies no hero or position filter. ProcessPlayerHand raises the cbet counter and
 * then, on success, the success counter. The read-only members report the ratio and the raw
 * counts.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatFlopCBetSuccess1 : StatBase
    {
        int _denominator = 0;
        int _numerator = 0;

        //cbet success defined as successful heads-up flop cbets / heads-up flop cbets made
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Both conditions must hold. A cbet into a flop seen by three or more players is
            // ignored, which is the only difference from StatFlopCBetSuccess.
            if ((playerhand.FlopContinuationBetMade) && (playerhand.NumberOfPlayersSawFlop == 2))
            {
                // This is raised first so the success count can never outrun it.
                Interlocked.Increment(ref _denominator);

                if (playerhand.FlopContinuationBetSuccess)
                {
                    // Interlocked keeps the increment atomic if hands are processed in parallel.
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header => StringResources.Get(210358);
        public override string SearchTerms => StringResources.Get(210406);
        public override string UserStatname => StringResources.Get(210620);
        public override StatCategories Category => StatCategories.CBetSuccess;
        public override string NumericalSortKey1 => StringResources.Get(210674);
        public override string HeaderMouseOverText => StringResources.Get(210690);

        public override string MouseOverText => StringResources.Get(210848) + _denominator.ToString() + StringResources.Get(210906) + _numerator.ToString();

        /// <summary>
        /// fraction of heads-up flop cbets that succeeded
        /// </summary>
        public override object Value => _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;

        /// <summary>
        /// Exposes the cbet count as a boxed int.
        /// </summary>
        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone starts with zeroed counters.
            return new StatFlopCBetSuccess1();
        }
    }
}
