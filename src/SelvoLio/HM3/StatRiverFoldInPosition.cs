/*
 * Measures how often a player folds when facing a river bet without having checked the river
 * first. Each qualifying hand raises the chance counter, and a fold raises the fold counter too,
 * so folds never exceed chances.
 */
namespace SelvoLio.HM3
{
	public class StatRiverFoldInPosition : StatBase
	{
		private int _handsPlayed;

		private int _value;

		public override string Header
		{
			get
			{
				return "River Fold To Bet (In Position)";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "R3,F1,F3,F5,F7,FR1,FR3,FR5,FR7";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Percentage of Time Folding River Bet when in Position.";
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
				return "0.83";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Percentage of Time Folding River Bet when in Position.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				// Shows the raw fold and chance counts behind Value, so 3 folds from 8 bets faced
				// appears beside a Value of 0.375.
				return "Fold to River Bets: " + _value + "\nTimes Faced River Bet: " + _handsPlayed;
			}
		}

		public override object Value
		{
			get
			{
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
			// Hands where the player checked the river are excluded even if they then faced a bet,
			// so only bets faced without a prior river check count.
			if (!playerhand.CheckRiver && playerhand.RiverFacingBet)
			{
				global::System.Threading.Interlocked.Increment(ref _handsPlayed);
				if (playerhand.RiverFacingBetFold)
				{
					global::System.Threading.Interlocked.Increment(ref _value);
				}
			}
		}

		public override object Clone()
		{
			return new StatRiverFoldInPosition();
		}
	}
}
