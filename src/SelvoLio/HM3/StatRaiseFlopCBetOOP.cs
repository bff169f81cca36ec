/*
 * Counts how often a player who checked the flop then raises the continuation bet they face, and
 * reports raises over chances. Each call to ProcessPlayerHand may bump two counters atomically,
 * and Value, Denominator and MouseOverText read them.
 */
namespace SelvoLio.HM3
{
	public class StatRaiseFlopCBetOOP : StatBase
	{
		private int _opportunities = 0;
		private int _attempts = 0;

		override public void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Unlike the in-position stat, CheckFlop must be true here, and the stack test is
			// NoFlopSecondRaisePossibleDueToStackSizes. A hand can therefore fall into at most one
			// of the two stats.
			if ((playerhand.FacingFlopContinuationBet) && (playerhand.CheckFlop) && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
			{
				System.Threading.Interlocked.Increment(ref _opportunities);

				if (playerhand.RaisedFlopContinuationBet)
				{
					System.Threading.Interlocked.Increment(ref _attempts);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "FR CBet OOP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "RaiseFlopCBetOOP %oop raise fold raisefoldvscbetoop raise-fold-vs-flop-continuation-bet-oop";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "RaiseFoldVsFlopCBetOOP";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "003006";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Percentage of time player Raises (when able) a continuation bet when Out Of Position";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "(Raise) Attempts " + _opportunities.ToString() + " (Raise) Connections " + _attempts.ToString();
			}
		}

		public override object Value
		{
			get
			{
				if (_opportunities > 0)
				{
					// Example: 3 raises in 12 opportunities give 0.25, a fraction from 0 to 1.
					return 1.0M * (decimal)_attempts / (decimal)_opportunities;
				}
				else
				{
					// With no opportunities, decimal.MinValue is returned instead of dividing by
					// zero.
					return decimal.MinValue;
				}
			}
		}

		public override object Denominator
		{
			get { return _opportunities; }
		}

		public override StatAggregators Aggregator
		{
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			get { return StatDataTypes.Percentage; }
		}

		public override object Clone()
		{
			return new StatRaiseFlopCBetOOP();
		}
	}
}
