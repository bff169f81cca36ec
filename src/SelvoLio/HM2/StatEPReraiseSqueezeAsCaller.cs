using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts early-position hands facing a squeeze as the caller, and how often the player
    /// reraised.
    /// </summary>
    public class StatEPReraiseSqueezeAsCaller : StatBase
    {
        private int mPreflopPotentialSqueezeHandsEP;
        private int mPreflopSqueeze;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A caller already all-in with only "C" preflop cannot act again, and stack sizes that
            // rule out a 4-bet are dropped, so neither adds an opportunity.
            if (!playerhand.FacingSqueezeAsCaller || (playerhand.AllInOnPreflop && playerhand.PreflopActionsString == "C") || playerhand.Position != PositionType.EarlyPosition || playerhand.No4BetPossibleDueToStackSizes)
            {
                return;
            }
            // Hands reaching here are opportunities whether or not the player reraised.
            Interlocked.Increment(ref mPreflopPotentialSqueezeHandsEP);
            // Only an action string beginning with "CR" counts as a reraise; any other line
            // counts as an opportunity only.
            if (playerhand.PreflopActionsString.StartsWith("CR"))
            {
                Interlocked.Increment(ref mPreflopSqueeze);
            }
        }

        public override string Header => "EP Reraise vs Sqz Open Raise";

        public override string SearchTerms => "fearless";

        public override string UserStatname => "Action Preflop vs. Squeezer (Caller) - Early";

        public override StatCategories Category => StatCategories.vsSqueezer;

        public override string NumericalSortKey1 => "UserFold";

        public override string HeaderMouseOverText => "Early Position First to Raise Preflop Squeezes A Caller";

        public override string MouseOverText => "Faced " + mPreflopPotentialSqueezeHandsEP + " hands where a caller squeezed, Squeezed " + mPreflopSqueeze;

        /// <summary>
        /// decimal.MinValue marks "no data" when no squeeze was faced; 1 reraise in 4 hands gives
        /// 0.25.
        /// </summary>
        public override object Value => mPreflopPotentialSqueezeHandsEP > 0 ? (decimal)mPreflopSqueeze * 1.0m / mPreflopPotentialSqueezeHandsEP : decimal.MinValue;

        public override object Denominator => mPreflopPotentialSqueezeHandsEP;

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Clone()
        {
            return new StatEPReraiseSqueezeAsCaller();
        }
    }
}
