/*
 * Measures how often an early-position raiser who faced a squeeze reraised it, as reraises over
 * eligible hands. Each ProcessPlayerHand call filters the hand and adds an opportunity with
 * Interlocked.Increment. It adds a reraise only when the preflop action string starts with "RR",
 * and the properties turn the two counts into a ratio for display.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPReraiseSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// This is the denominator and counts eligible hands only, after the all-in, position and
        /// stack-size exclusions.
        /// </summary>
        private int mPreflopPotentialSqueezeHandsEP;
        private int mPreflopSqueeze;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A raiser all-in with only "R" preflop has no further action, so such hands and
            // stacks too short to 4-bet are left out.
            if (!playerhand.FacingSqueezeAsRaiser || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "R") || playerhand.Position != PositionType.EarlyPosition || playerhand.No4BetPossibleDueToStackSizes)
            {
                return;
            }
            Interlocked.Increment(ref mPreflopPotentialSqueezeHandsEP);
            // Only an action string beginning with "RR" counts as a reraise.
            if (playerhand.PreflopActionsString.StartsWith("RR"))
            {
                Interlocked.Increment(ref mPreflopSqueeze);
            }
        }

        public override string Header => "EP Reraise vs Sqz Open Raise";

        public override string SearchTerms => "fearless";

        public override string UserStatname => "Action Preflop vs. Squeezer (Raiser) - Early";

        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "UserFold";

        public override string HeaderMouseOverText => "Early Position First to Raise Preflop Squeezes Raiser";

        public override string MouseOverText => "Faced " + mPreflopPotentialSqueezeHandsEP + " hands where a raiser squeezed, Squeezed " + mPreflopSqueeze;

        /// <summary>
        /// For example, 2 reraises in 8 eligible hands gives 0.25. With no eligible hands it
        /// returns decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value => mPreflopPotentialSqueezeHandsEP > 0 ? (decimal)mPreflopSqueeze * 1.0m / mPreflopPotentialSqueezeHandsEP : decimal.MinValue;

        public override object Denominator => mPreflopPotentialSqueezeHandsEP;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            // Returns a new instance with zero counts rather than copying this one.
            return new StatEPReraiseSqueezeAsRaiser();
        }
    }
}
