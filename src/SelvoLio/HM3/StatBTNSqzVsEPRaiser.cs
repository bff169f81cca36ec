/*
 * Measures how often a player on the button squeezes when the first raiser came from early
 * position. ProcessPlayerHand is called per hand and updates two counters. The chance counter
 * rises only for button hands whose first raiser was early position and where a squeeze was
 * possible. The squeeze counter rises only inside that same branch, so it can never exceed the
 * chance counter. Value turns the pair into a fraction, Denominator exposes the chance count, and
 * the text properties supply labels and tooltips.
 */
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM3
{
    public class StatBTNSqzVsEPRaiser : StatBase
    {
        private int _DidSqueezeHandCount;
        /// <summary>
        /// Chances to squeeze against an early-position first raiser. This is the divisor of Value
        /// and the number Denominator reports.
        /// </summary>
        private int _CouldSqueezeHandCount;

        public override string Header
        {
            get { return "BTN Sqz vs EP Raiser"; }
        }

        public override string SearchTerms
        {
            get { return "Squeeze"; }
        }

        public override System.String UserStatname
        {
            get { return "BTN Sqz vs EP %"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            get { return "60000000000000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "BTN Squeeze vs EP Raiser"; }
        }

        public override string MouseOverText
        {
            get { return " your vs EP Raiser hands " + _CouldSqueezeHandCount.ToString() + " and your squeezes vs EP Raiser: " + _DidSqueezeHandCount.ToString(); }
        }

        public override object Value //'decimal
        {
            get
            {
                    // decimal(10, 0, 0, false, 1) is 10 scaled by one decimal place, which is 1.0,
                    // so the result is a fraction. For example, 3 squeezes in 12 chances gives 3 *
                    // 1.0 / 12 = 0.25.
                    if (_CouldSqueezeHandCount > 0)
                    return (decimal) _DidSqueezeHandCount *  new decimal(10, 0, 0, false, 1) / ((decimal) _CouldSqueezeHandCount);
                // Reached only when no chance has been counted, and returned instead of dividing
                // by zero.
                return decimal.MinValue;
            }
        }

        public override object Denominator //'int
        {
            get { return _CouldSqueezeHandCount; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.Button)
            {
                if (playerhand.FirstRaiserPositionType == PositionType.EarlyPosition)
                {
                    if (playerhand.CouldSqueeze)
                    {
                        // Interlocked makes each increment atomic, so concurrent calls on one
                        // instance don't lose counts.
                        Interlocked.Increment(ref _CouldSqueezeHandCount);
                        if (playerhand.DidSqueeze)
                        {
                            Interlocked.Increment(ref _DidSqueezeHandCount);
                        }
                    }
                }
            }
        }

	public override object Clone()
	{
		// Returns a new instance with both counters at zero, so no counts carry over to the clone.
		return new StatBTNSqzVsEPRaiser();
	}

    public StatBTNSqzVsEPRaiser()
    {
    }
   
    }
}
