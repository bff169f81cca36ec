/*
 * Counts how often a player raises a flop continuation bet and then folds, restricted to hands
 * where the player made or faced a preflop 4-bet, and reports it as a share of those hands.
 * ProcessPlayerHand increments the two counters atomically per hand, and Value, Denominator and
 * MouseOverText read them.
 */
using System;

namespace SelvoLio.HM3
{
	public class StatRaiseFoldVsFlopCBet4BetPot : StatBase
	{
		private int _opportunities = 0;
		private int _attempts = 0;

		override public void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Mirrors the 3-bet pot test with the 4-bet flags. BetOrRaisedFlop, no check and two
			// or more flop actions are still required, so a flop action string of one letter is
			// never counted.
			if ((playerhand.FacingFlopContinuationBet) &&
				((playerhand.DidFourBet) || (playerhand.FacingPreFlopFourBet)) &&
				(playerhand.BetOrRaisedFlop) &&
				(!playerhand.CheckFlop) &&
				(playerhand.FlopActionsString.Length > 1))
			{
				System.Threading.Interlocked.Increment(ref _opportunities);

				// Only flop actions beginning "RF", a raise then a fold, are attempts.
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
				return "FR vs CBet 4BetPot";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "RaiseFlopCBet4BetPot %4bet %4betpot raise fold raisefoldvscbet4betpot raise-fold-vs-flop-continuation-bet-4-bet-pot";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "RaiseFoldVsFlopCBet4BetPot";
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
				return "Percentage of time player Raises (when able) a continuation bet in a 4 bet pot";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Raise fold vs flop continuation bet in a 4 bet pot";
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
					// decimal.MinValue marks a player with no opportunities and avoids a division
					// by zero. With 5 opportunities and 2 attempts, Value is 0.4.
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
			return new StatRaiseFoldVsFlopCBet4BetPot();
		}
	}
}
