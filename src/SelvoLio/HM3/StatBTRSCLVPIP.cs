/*
 * Tracks how often a button player in the RaiserPlusCallers situation voluntarily puts money in
 * preflop. Every such hand counts as a chance with no three-bet condition, and DidVpip decides
 * whether it is also a hit. Value reports hits divided by chances as a fraction, and Denominator
 * reports the chances. The category and sort key place it under vsSqueezer.
 */
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM3
{
    public class StatBTRSCLVPIP : StatBase
    {
        /// <summary>
        /// Divisor: every button hand that faced RaiserPlusCallers.
        /// </summary>
        private int _CouldVpipHandCount;
        private int _DidVPipHandCount;

        public override string Header
        {
            get { return "BTR SC L VPIP Hand"; }
        }

        public override string SearchTerms
        {
            get { return "squeezer"; }
        }

        public override System.String UserStatname
        {
            get { return "BTR SC L VPIP Count"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }

        public override string NumericalSortKey1
        {
            get { return "(vsSqueezers)"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "BTR Squeeze Call Limp VPIP"; }
        }

        public override string MouseOverText
        {
            get { return " your EP Raiser+Caller hands " + _CouldVpipHandCount.ToString() + " and VPIP hand: " + _DidVPipHandCount.ToString(); }
        }

        public override object Value //'decimal
        {
            get
            {
                // The multiplier is 1.0, so 6 VPIP hands out of 10 chances gives 0.6. Zero chances
                // returns decimal.MinValue instead of dividing.
                if (_CouldVpipHandCount > 0)
                    return (decimal) _DidVPipHandCount *  new decimal(10, 0, 0, false, 1) / ((decimal) _CouldVpipHandCount);
                return decimal.MinValue;
            }
        }

        public override object Denominator //'int
        {
            get { return _CouldVpipHandCount; }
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
            if (playerhand.Position == PositionType.Button )
            {
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers)
                {
                    {
                        // Every button hand facing RaiserPlusCallers reaches this increment,
                        // because the inner brace block adds no condition.
                        Interlocked.Increment(ref _CouldVpipHandCount);
                        if (playerhand.DidVpip)
                        {
                            // Counted only after the chance, so the VPIP count stays at or below
                            // the chance count.
                            Interlocked.Increment(ref _DidVPipHandCount);
                        }
                    }
                }
            }
        }

	public override object Clone()
	{
		// Returns a new, zeroed instance instead of copying the counts.
		return new StatBTRSCLVPIP();
	}

    public StatBTRSCLVPIP()
    {
    }
   
    }
}
