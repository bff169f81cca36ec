/*
 * ProcessPlayerHand feeds two counters once per hand, and Value, Denominator and MouseOverText
 * read them back. Clone gives a new instance whose counters start at zero instead of copying the
 * current counts.
 */
using SelvoLio.HM3;

namespace SelvoLio.HM2
{   
    /// <summary>
    /// Counts button hands where the first raiser is PositionType.EarlyPosition and a squeeze
    /// was possible; the stat is the share of those hands in which the player squeezed.
    /// </summary>
    public class StatBTNSqzVsEPRaiser : StatBase 
    {
        /// <summary>
        /// Squeezes made; it is only raised inside the opportunity branch, so it never exceeds de.
        /// </summary>
        int nu = 0;
        int de = 0;

        public override string Header { get { return Strings.BTNSqzVSEP; } }
        public override string SearchTerms { get { return Strings.Squeeze; } }
        public override string UserStatname { get { return Strings.BTNSqueezerVsEPRaiser; } }

        public override StatCategories Category { get { return StatCategories.Squeeze; } }
        public override string NumericalSortKey1 { get { return LeakBusterStatBaseSortKey.PositionOrder; } }

     
        public override string HeaderMouseOverText { get { return Strings.BTNSqzVSEPHover; } }

        public override string MouseOverText { get { return Strings.MouseOverBTNSqzVSEP + de.ToString() + Strings.And + nu.ToString(); } }
        public override object Value
        {
            get
            {
                // E.g. 2 squeezes from 8 chances yields 0.25; with no chances it returns
                // decimal.MinValue instead of dividing by zero.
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
            return new StatBTNSqzVsEPRaiser();
        }

        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            // FirstRaiserPositionType is compared as a short, so the enum value is cast; all three
            // conditions must hold for the hand to count as a chance.
            if (playerhand.Position == PositionType.Button && playerhand.FirstRaiserPositionType == (short)PositionType.EarlyPosition && playerhand.CouldSqueeze)
            {
                // The increment is atomic, so parallel calls to ProcessPlayerHand do not lose
                // counts.
                System.Threading.Interlocked.Increment(ref de);
                if (playerhand.DidSqueeze)
                    System.Threading.Interlocked.Increment(ref nu);
            }
        }


 
    }

}
