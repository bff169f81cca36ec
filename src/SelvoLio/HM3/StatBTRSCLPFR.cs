/*
 * Tracks button hands in the RaiserPlusCallers situation where a three-bet was available. It
 * counts how many of those hands have a preflop action string that begins with CR.
 * ProcessPlayerHand adds a chance for each qualifying hand and adds a hit when the prefix matches,
 * so hits never exceed chances. Value reports hits over chances as a fraction, and Denominator
 * reports the chances.
 */
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM3
{
    public class StatBTRSCLPFR : StatBase
    {
        /// <summary>
        /// Divisor: button hands facing RaiserPlusCallers with CouldThreeBet set.
        /// </summary>
        private int _CouldPfrHandCount;
        /// <summary>
        /// Hands among those whose action string starts with CR.
        /// </summary>
        private int _DidPfrHandCount;

        public override string Header
        {
            get { return "BTR SC L PFR"; }
        }

        public override string SearchTerms
        {
            get { return "Squeeze"; }
        }

        public override System.String UserStatname
        {
            get { return "BTR SC L PFR Count"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            get { return "50000000000000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "BTR Squeeze Call Limp PFR"; }
        }

        public override string MouseOverText
        {
            get { return " your EP Raiser+Caller hands " + _CouldPfrHandCount.ToString() + " and PFR=Call Limp hands: " + _DidPfrHandCount.ToString(); }
        }

        public override object Value //'decimal
        {
            get
            {
                    // Multiplying by 1.0 makes this a fraction: 2 matches in 16 hands gives 0.125.
                    // With no qualifying hands the result is decimal.MinValue.
                    if (_CouldPfrHandCount > 0)
                    return (decimal) _DidPfrHandCount *  new decimal(10, 0, 0, false, 1) / ((decimal) _CouldPfrHandCount);
                return decimal.MinValue;
            }
        }

        public override object Denominator //'int
        {
            get { return _CouldPfrHandCount; }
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
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers)
                {
                    // Hands without a three-bet option are dropped before counting, so they affect
                    // neither counter.
                    if (playerhand.CouldThreeBet)
                    {
                        Interlocked.Increment(ref _CouldPfrHandCount);
                        // An empty action string is still counted as a chance but can never count
                        // as a hit.
                        if (playerhand.PreFlopActionsString.Length > 0)
                        {
                            // Only the first two characters are tested, and anything after CR is
                            // ignored.
                            if (playerhand.PreFlopActionsString.StartsWith("CR"))
                            {
                                Interlocked.Increment(ref _DidPfrHandCount);
                            }
                        }
                    }
                }
            }
        }

	public override object Clone()
	{
		// Returns a new instance with both counts at zero.
		return new StatBTRSCLPFR();
	}

    public StatBTRSCLPFR()
    {
    }
   
    }
}
