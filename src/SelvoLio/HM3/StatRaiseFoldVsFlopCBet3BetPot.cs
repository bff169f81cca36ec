/*
 * Counts how often a player raises a flop continuation bet and then folds, limited to hands from a
 * 3-bet pot, and reports that as a share of such hands. ProcessPlayerHand filters each hand and
 * bumps two counters atomically. Value divides the counters, and Denominator exposes the
 * opportunity count.
 */
using System;

namespace SelvoLio.HM3
{
	public class StatRaiseFoldVsFlopCBet3BetPot : StatBase
	{
		private int _opportunities = 0;
		private int _attempts = 0;

		override public void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A 3-bet pot here is one where the player made or faced the preflop 3-bet. 4-bet
			// hands are not excluded, so a hand can also count in the 4-bet pot stat. At least two
			// flop actions are required, since a raise-fold needs two.
			if ((playerhand.FacingFlopContinuationBet)&&
				((playerhand.DidThreeBet) || (playerhand.FacingPreFlopThreeBet))&&
				(playerhand.BetOrRaisedFlop) &&
				(!playerhand.CheckFlop) &&
				(playerhand.FlopActionsString.Length > 1))
			{
				System.Threading.Interlocked.Increment(ref _opportunities);

				// Only a raise then a fold ("RF") counts as an attempt.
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
				return "FR vs CBet 3BetPot";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "RaiseFlopCBet3BetPot %3bet %3betpot raise fold raisefoldvscbet3betpot raise-fold-vs-flop-continuation-bet-3-bet-pot";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "RaiseFoldVsFlopCBet3BetPot";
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
				return "Percentage of time player Raises (when able) a continuation bet in a 3 bet pot";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Raise fold vs flop continuation bet in a 3 bet pot";
			}
		}

		public override object Value
		{
			get
			{
				if (_opportunities > 0)
				{
					// Example: 1 raise-fold in 4 opportunities gives 0.25.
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
			return new StatRaiseFoldVsFlopCBet3BetPot();
		}
	}
}
