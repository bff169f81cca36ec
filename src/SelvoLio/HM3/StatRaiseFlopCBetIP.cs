/*
 * Counts how often a player raises a flop continuation bet they face after not checking the flop,
 * and reports raises over chances. ProcessPlayerHand updates two counters once per hand with
 * atomic increments, so concurrent calls do not lose counts. Value, Denominator and MouseOverText
 * read those counters back.
 */
namespace SelvoLio.HM3
{
	public class StatRaiseFlopCBetIP : StatBase
	{
		private int _opportunities = 0;
		private int _attempts = 0;

		override public void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// An opportunity needs all three tests to pass: facing the bet, CheckFlop false, and
			// NoFlopFirstRaisePossibleDueToStackSizes false. Hands where stack sizes rule out a
			// raise are left out of both counts.
			if ((playerhand.FacingFlopContinuationBet) && (!playerhand.CheckFlop) && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes)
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
				return "FR CBet IP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "RaiseFlopCBetIP %ip raise fold raisefoldvscbetip raise-fold-vs-flop-continuation-bet-ip";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "RaiseFoldVsFlopCBetIP";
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
				return "Percentage of time player Raises (when able) a continuation bet when In Position";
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
					// Gives a fraction, not a percent: 2 raises in 8 opportunities yield 0.25.
					return 1.0M * (decimal)_attempts / (decimal)_opportunities;
				}
				else
				{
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
			// Returns a fresh instance with both counters at zero, so no counts carry over.
			return new StatRaiseFlopCBetIP();
		}
	}
}
