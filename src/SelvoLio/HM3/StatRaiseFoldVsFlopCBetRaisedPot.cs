/*
 * Counts raise-then-fold lines against a flop continuation bet in single-raised pots, leaving
 * 3-bet and 4-bet pots to their own stats, and reports the share over qualifying hands.
 * ProcessPlayerHand updates the two counters atomically per hand, and Value, Denominator and
 * MouseOverText read them.
 */
using System;

namespace SelvoLio.HM3
{
	public class StatRaiseFoldVsFlopCBetRaisedPot : StatBase
	{
		private int _opportunities = 0;
		private int _attempts = 0;

		override public void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A raised pot is accepted on any of four signs: the player raised preflop, faced a
			// lone raiser, faced a raiser plus callers, or had more than one preflop action. The
			// last four tests then drop any hand with a 3-bet or 4-bet made or faced, so no hand
			// counted here also counts in the 3-bet or 4-bet pot stats.
			if ((playerhand.FacingFlopContinuationBet) &&
				((playerhand.DidPfr) ||
				(playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser) ||
				(playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers) ||
				(playerhand.PreFlopActionsString.Length > 1)) &&
				(playerhand.BetOrRaisedFlop) &&
				(!playerhand.CheckFlop) &&
				(playerhand.FlopActionsString.Length > 1) &&
				(!playerhand.DidThreeBet) &&
				(!playerhand.FacingPreFlopThreeBet) &&
				(!playerhand.DidFourBet) &&
				(!playerhand.FacingPreFlopFourBet))
			{
				System.Threading.Interlocked.Increment(ref _opportunities);

				// An attempt needs flop actions beginning "RF", a raise then a fold.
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
				return "FR vs CBet RaisedPot";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "RaiseFlopCBetRaisedPot %raisedpot raise fold raisefoldvscbetraisedpot raise-fold-vs-flop-continuation-bet-raised-pot";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "RaiseFoldVsFlopCBetRaisedPot";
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
				return "Percentage of time player Raises (when able) a continuation bet in a raised pot";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Raise fold vs flop continuation bet in a raised pot";
			}
		}

		public override object Value
		{
			get
			{
				if (_opportunities > 0)
				{
					// Example: 2 raise-folds in 10 opportunities give 0.2.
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

		/// <summary>
		/// Returns a new instance with zeroed counters rather than copying counts.
		/// </summary>
		public override object Clone()
		{
			return new StatRaiseFoldVsFlopCBetRaisedPot();
		}
	}
}
