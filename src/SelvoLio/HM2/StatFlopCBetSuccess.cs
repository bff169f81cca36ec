/*
 * Measures what fraction of flop continuation bets succeeded, across every hand passed in. There
 * is no filter for the hero, for the number of players, or for position. ProcessPlayerHand counts
 * a cbet in the denominator and, if it succeeded, in the numerator. Value and MouseOverText report
 * the result.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
namespace SelvoLio.HM2
{
    public class StatFlopCBetSuccess : StatBase
    {
        /// <summary>
        /// Has no initializer, but C# int fields start at zero, the same as _numerator.
        /// </summary>
        int _denominator;
        int _numerator = 0;

        //cbet success defined as successful flop cbets / flop cbets made
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without a flop cbet are skipped entirely, so the denominator counts cbets, not
            // chances to cbet.
            if (playerhand.FlopContinuationBetMade)
            {
                Interlocked.Increment(ref _denominator);

                if (playerhand.FlopContinuationBetSuccess)
                {
                    // Value divides this by _denominator. For example, 7 successes from 10 cbets
                    // gives 0.7, and with zero cbets Value returns decimal.MinValue.
                    Interlocked.Increment(ref _numerator);
                }
            }
        }

        public override string Header => StringResources.Get(400950);
        public override string SearchTerms => StringResources.Get(400990);
        public override string UserStatname => StringResources.Get(401204);
        public override StatCategories Category => StatCategories.CBetSuccess;
        public override string NumericalSortKey1 => StringResources.Get(401252);
        public override string HeaderMouseOverText => StringResources.Get(401268);

        /// <summary>
        /// Shows the cbet count and then the success count between resource texts, read fresh on
        /// each access.
        /// </summary>
        public override string MouseOverText => StringResources.Get(205536) + _denominator.ToString() + StringResources.Get(401392) + _numerator.ToString();

        /// <summary>
        /// fraction of flop cbets that succeeded
        /// </summary>
        public override object Value => _denominator > 0 ? (decimal)_numerator * 1.0M / (decimal)_denominator : decimal.MinValue;

        public override object Denominator => _denominator;
        public override StatAggregators Aggregator => StatAggregators.Average;
        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance rather than a copy of the counts.
            return new StatFlopCBetSuccess();
        }
    }
}
