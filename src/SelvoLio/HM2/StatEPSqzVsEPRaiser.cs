/*
 * Tracks how often an early-position player squeezed when the first raiser was also in early
 * position. A hand that passes the position and CouldSqueeze tests adds an opportunity, and one
 * where DidSqueeze is set also adds a squeeze. Both counters rise through Interlocked.Increment,
 * so parallel calls lose no increments.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPSqzVsEPRaiser : StatBase
    {
        private int mPreflopSqueeze;
        private int mPreflopPotentialSqueezeHandsEP;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // FirstRaiserPositionType is an int, so the enum is cast before comparing. A hand that
            // fails any test leaves both counters unchanged.
            if (playerhand.Position != PositionType.EarlyPosition || playerhand.FirstRaiserPositionType != (int)PositionType.EarlyPosition|| !playerhand.CouldSqueeze)
            {
                return;
            }
            Interlocked.Increment(ref mPreflopPotentialSqueezeHandsEP);
            if (playerhand.DidSqueeze)
            {
                Interlocked.Increment(ref mPreflopSqueeze);
            }
        }

        public override string Header => "EP SqzVsEP%";

        public override string SearchTerms => "three bet squeeze preflop early monster stack";

        public override string UserStatname => "SqzVsEP%";

        public override StatCategories Category => StatCategories.Squeeze;

        public override string NumericalSortKey1 => "PFsqz";

        public override string HeaderMouseOverText => "Squeeze v. EP Raiser";

        public override string MouseOverText => "Faced " + mPreflopPotentialSqueezeHandsEP + " hands where a raiser was in EP with a non-EP caller, Squeezed " + mPreflopSqueeze;

        /// <summary>
        /// With 1 squeeze in 4 opportunities the value is 0.25; decimal.MinValue stands for no
        /// opportunities.
        /// </summary>
        public override object Value => mPreflopPotentialSqueezeHandsEP > 0 ? (decimal)mPreflopSqueeze * 1.0m / mPreflopPotentialSqueezeHandsEP : decimal.MinValue;

        public override object Denominator => mPreflopPotentialSqueezeHandsEP;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;
        

        public override object Clone()
        {
            return new StatEPSqzVsEPRaiser();
        }
    }
}
