/*
 * Tracks how often a player check-raises the river among hands that pass a set of river filters.
 * ProcessPlayerHand is called once per hand and bumps two counters, which Value and Denominator
 * then read back. Clone returns a fresh instance whose counters start at zero.
 */
namespace SelvoLio.HM3
{
	public class StatRiverCheckRaiseAfterMissedCBetOOP : StatBase
	{
		private int _handsPlayed;

		private int _value;

		public override string Header
		{
			get
			{
				return "R. CR After PreF Missed CB (OOP)";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "R1,CR5,CR7";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Percentage of Times Check-Raising the River after Missing a Preflop Continuation Bet when Out of Position";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.General;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "0.85";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Percentage of Times Check-Raising the River after Missing a Preflop Continuation Bet when Out of Position";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "";
			}
		}

		public override object Value
		{
			get
			{
				// The count is divided by the hands as a decimal, so 3 check-raises in 12 hands
				// gives 0.25; with no hands it returns decimal.MinValue instead of dividing by
				// zero.
				return (_handsPlayed > 0) ? ((decimal)_value * 1.0m / (decimal)_handsPlayed) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _handsPlayed;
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
			// A hand is skipped unless all four hold: a river continuation bet was possible, the
			// player checked the river, the river action string has more than one character, and
			// stack sizes allowed a second river raise.
			if (!playerhand.RiverContinuationBetPossible || !playerhand.CheckRiver || playerhand.RiverActionsString.Length <= 1 || playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
			{
				return;
			}
			// Interlocked keeps the counts right if several threads feed hands to the same
			// instance.
			global::System.Threading.Interlocked.Increment(ref _handsPlayed);
			if (playerhand.CheckRaiseRiver)
			{
				global::System.Threading.Interlocked.Increment(ref _value);
			}
		}

		public override object Clone()
		{
			return new StatRiverCheckRaiseAfterMissedCBetOOP();
		}
	}
}
