using System;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Measures how often a player who raised the flop facing a continuation bet, without an
	/// opening check, then folded, across all pot types.
	/// </summary>
	public class StatRaiseFoldVsFlopCBet : StatBase
	{
		private int _opportunities = 0;
		private int _attempts = 0;

		override public void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// The Length check keeps very short action strings out of the count, and every string
			// that passes is long enough to hold the two letters StartsWith tests.
			if ((playerhand.FacingFlopContinuationBet) &&
				(playerhand.BetOrRaisedFlop) &&
				(!playerhand.CheckFlop) &&
				(playerhand.FlopActionsString.Length > 1))
			{
				System.Threading.Interlocked.Increment(ref _opportunities);

				// An attempt is counted only when the flop actions start with "RF", a raise then a
				// fold; every other sequence counts as an opportunity alone.
				if (playerhand.FlopActionsString.StartsWith("RF"))
				{
					System.Threading.Interlocked.Increment(ref _attempts);
				}
			}
		}

		public override string Header
		{
			get
			{
				return "FR vs CBet";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "RaiseFlopCBet %raise raise fold raisefoldvscbet raise-fold-vs-flop-continuation-bet";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "RaiseFoldVsFlopCBet";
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
				return "001009";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "RaiseFoldVsFlopCBet";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "RaiseFoldVsFlopCBet";
			}
		}

		public override object Value
		{
			get
			{
				if (_opportunities > 0)
				{
					return 1.0M * (decimal)_attempts / (decimal)_opportunities;
				}
				else
				{
					// With no qualifying hands the result is decimal.MinValue, not zero.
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
			return new StatRaiseFoldVsFlopCBet();
		}
	}
}
