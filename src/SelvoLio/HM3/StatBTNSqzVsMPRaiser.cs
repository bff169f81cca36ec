/*
 * Measures how often a button player squeezes when the first raiser came from middle position.
 * ProcessPlayerHand only touches the counters for button hands with a middle-position first raiser
 * and CouldSqueeze set. Each such hand adds a chance, and it adds a squeeze as well when
 * DidSqueeze is true. Value divides squeezes by chances as a fraction, and Denominator returns the
 * chance count.
 */
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM3
{
    public class StatBTNSqzVsMPRaiser : StatBase
    {
        /// <summary>
        /// Squeezes made. It is incremented only after a chance has been counted, so it stays at or
        /// below _CouldSqueezeHandCount.
        /// </summary>
        private int _DidSqueezeHandCount;
        private int _CouldSqueezeHandCount;

        public override string Header
        {
            get { return "BTN Sqz vs MP Raiser"; }
        }

        public override string SearchTerms
        {
            get { return "Squeeze"; }
        }

        public override System.String UserStatname
        {
            get { return "BTN Sqz vs MP %"; }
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
            get { return "BTN Squeeze vs MP Raiser"; }
        }

        public override string MouseOverText
        {
            get { return " your vs MP Raiser hands " + _CouldSqueezeHandCount.ToString() + " and your squeezes vs MP Raiser: " + _DidSqueezeHandCount.ToString(); }
        }

        public override object Value //'decimal
        {
            get
            {
                    // The constant multiplier equals 1.0, so 4 squeezes out of 10 chances yields
                    // 0.4. With zero chances the division is skipped.
                    if (_CouldSqueezeHandCount > 0)
                    return (decimal) _DidSqueezeHandCount *  new decimal(10, 0, 0, false, 1) / ((decimal) _CouldSqueezeHandCount);
                // Returned only while _CouldSqueezeHandCount is zero.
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
                if (playerhand.FirstRaiserPositionType == PositionType.MiddlePosition)
                {
                    // Hands where no squeeze was possible are dropped here and affect neither
                    // counter.
                    if (playerhand.CouldSqueeze)
                    {
                        // Atomic increment, so parallel hand processing on the same instance keeps
                        // exact totals.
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
		// Returns a new, zeroed instance rather than a copy of the current counts.
		return new StatBTNSqzVsMPRaiser();
	}

    public StatBTNSqzVsMPRaiser()
    {
    }
   
    }
}
