/*
 * Measures how often an in-position player folds to a river bet after checking the turn when a
 * turn continuation bet was possible. ProcessPlayerHand filters each hand, then counts a chance
 * and, separately, a fold. Value divides the folds by the chances.
 */
namespace SelvoLio.HM3
{
	public class StatRiverFoldAfterMissedTurnCBetIP : StatBase
	{
		private int _handsPlayed;

		private int _value;

		public override string Header
		{
			get
			{
				return "River Fold After Missed Turn CBet (IP)";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "R3,FR5,FR7";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Percentage of times Folding to River Bet when In Position after Missing a Turn Continuation Bet.";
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
				return "0.96";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Percentage of times Folding to River Bet when In Position after Missing a Turn Continuation Bet.";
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
				// For example, 4 folds over 10 chances gives 0.4, and zero chances gives
				// decimal.MinValue.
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
			// The turn action string must be exactly one character, so any turn line with more
			// than the check is dropped. The player must also face a river bet.
			if (!playerhand.TurnContinuationBetPossible || !playerhand.CheckTurn || playerhand.TurnActionsString.Length != 1 || !playerhand.RiverFacingBet)
			{
				return;
			}
			// A chance is only recorded when the river action starts with fold, call or raise, so
			// "CF" or "R" count here while an empty string does not.
			if (playerhand.RiverActionsString.StartsWith("F") || playerhand.RiverActionsString.StartsWith("C") || playerhand.RiverActionsString.StartsWith("R"))
			{
				global::System.Threading.Interlocked.Increment(ref _handsPlayed);
			}
			// Only a river action string that is exactly "F" counts as a fold, so a chance can
			// exist without a matching action but not the reverse.
			if (playerhand.RiverActionsString == "F")
			{
				global::System.Threading.Interlocked.Increment(ref _value);
			}
		}

		public override object Clone()
		{
			return new StatRiverFoldAfterMissedTurnCBetIP();
		}
	}
}
