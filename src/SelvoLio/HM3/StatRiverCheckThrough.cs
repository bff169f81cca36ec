/*
 * Measures what share of checks the player makes among hands where they are in position on the
 * river and check or bet. Each hand lands in at most one of two counters, and both the ratio and
 * its denominator are built from their sum.
 */
namespace SelvoLio.HM3
{
	public class StatRiverCheckThrough : StatBase
	{
		private int _betOpportunities;

		private int _value;

		public override string Header
		{
			get
			{
				return "River Check Through";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "R5,R7,3,3B,4B,XR5,XR7";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Percentage of Time Checking Through River.";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.River;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "0.81";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Percentage of Time Checking Through River.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check-Throughs: " + _betOpportunities + "\nChecks+Bets: " + _value;
			}
		}

		public override object Value
		{
			get
			{
				// Checks are divided by checks plus bets, so 6 checks and 2 bets give 6 / 8 =
				// 0.75. With neither counted it returns decimal.MinValue.
				return (_betOpportunities + _value > 0) ? ((decimal)_value * 1.0m / (decimal)(_betOpportunities + _value)) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _betOpportunities + _value;
			}
		}

		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.InPositionOnRiver)
			{
				return;
			}
			// Bet is tested first, so a hand flagged as both bet and check counts only as a bet,
			// and a hand with neither flag adds nothing.
			if (playerhand.BetRiver)
			{
				global::System.Threading.Interlocked.Increment(ref _betOpportunities);
			}
			else if (playerhand.CheckRiver)
			{
				global::System.Threading.Interlocked.Increment(ref _value);
			}
		}

		public override object Clone()
		{
			return new StatRiverCheckThrough();
		}
	}
}
