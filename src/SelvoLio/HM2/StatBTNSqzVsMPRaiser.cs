/*
 * Counts button squeeze chances against a middle position first raiser and the squeezes actually
 * made, and exposes squeezes divided by chances as Value. Each instance starts with zeroed
 * counters, and Clone returns a new one rather than copying them.
 */
using SelvoLio.HM3;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Same as the early position version, but it filters on PositionType.MiddlePosition and
    /// uses the middle position strings.
    /// </summary>
    public class StatBTNSqzVsMPRaiser : StatBase
    {
        /// <summary>
        /// Squeezes made; raised only together with de, so it stays between 0 and de.
        /// </summary>
        int nu = 0;
        int de = 0;

        public override string Header { get { return Strings.HM2BTNSqzVSMP; } }
        public override string SearchTerms { get { return Strings.Squeeze; } }
        public override string UserStatname { get { return Strings.BTNSqueezerVsMPRaiser; } }

        public override StatCategories Category { get { return StatCategories.Squeeze; } }
        public override string NumericalSortKey1 { get { return LeakBusterStatBaseSortKey.PositionOrder; } }

        
        public override string HeaderMouseOverText { get { return Strings.BTNSqzVSMPHover; } }

        /// <summary>
        /// Opportunity count first, then squeeze count.
        /// </summary>
        public override string MouseOverText { get { return Strings.MouseOverBTNSqzVSMP + de.ToString() + Strings.And + nu.ToString(); } }
        public override object Value
        {
            get
            {
                // E.g. 1 squeeze in 5 chances gives 0.2; with no chances it returns
                // decimal.MinValue.
                return de > 0 ? (decimal)nu * 1.0m / (decimal)de : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return de;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatBTNSqzVsMPRaiser();
        }

        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            // The enum is cast to short to match the type FirstRaiserPositionType is compared as.
            if (playerhand.Position == PositionType.Button && playerhand.FirstRaiserPositionType == (short)PositionType.MiddlePosition && playerhand.CouldSqueeze)
            {
                System.Threading.Interlocked.Increment(ref de);
                if (playerhand.DidSqueeze)
                    System.Threading.Interlocked.Increment(ref nu);
            }
        }
    }
}
