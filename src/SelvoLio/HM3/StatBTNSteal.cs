/*
 * Measures how often a button player raises when the pot is still unopened preflop. Every button
 * hand that is unopened adds one chance, and adds one raise too if DidPfr is set. Hands in any
 * other position or action situation are ignored. Value gives raises over chances as a fraction,
 * and Denominator reports the chance count.
 */
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM3
{
    public class StatBTNSteal : StatBase
    {
        private int _DidPfrHandCount;
        /// <summary>
        /// Unopened button hands, used as the divisor of Value.
        /// </summary>
        private int _CouldPfrHandCount;

        public override string Header
        {
            get { return "BTN Steal"; }
        }

        public override string SearchTerms
        {
            get { return "Steal"; }
        }

        public override System.String UserStatname
        {
            get { return "BTN Steal %"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Steal; }
        }

        public override string NumericalSortKey1
        {
            get { return "50000000000000"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "BTN Steal%"; }
        }

        public override string MouseOverText
        {
            get { return " your first in hands " + _CouldPfrHandCount.ToString() + " and your pfrs: " + _DidPfrHandCount.ToString(); }
        }

        public override object Value //'decimal
        {
            get
            {
                // The multiplier is 1.0, so 5 raises from 20 unopened button hands gives 5 * 1.0 /
                // 20 = 0.25. Without any hands the result is decimal.MinValue.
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
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
                {
                    // The chance is counted before the raise check, so every qualifying hand
                    // enters the divisor whether or not the player raised.
                    Interlocked.Increment(ref _CouldPfrHandCount);
                    if (playerhand.DidPfr)
                    {
                        // Only reachable inside the chance branch, so raises never exceed chances.
                        Interlocked.Increment(ref _DidPfrHandCount);
                    }
                }
            }
        }

	public override object Clone()
	{
		// Returns a new instance starting from zero.
		return new StatBTNSteal();
	}

    public StatBTNSteal()
    {
    }
    }
}
