/*
 * Measures how often a player who checked the turn and then faced a turn continuation bet folded
 * to it, counting only pots the filters treat as four-bet pots. A hand that passes the filters
 * adds to handCount when a fold, call or raise against the bet is recorded, and to foldCount on a
 * fold. Value is the ratio of the two. Interlocked increments keep counts intact when several
 * threads feed one instance.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatCheckFoldVsTurnCBetFourBetPotOOP : StatBase
	{
		/// <summary>
		/// Number of hands with a recorded response to the turn continuation bet. Denominator
		/// exposes it, and Value divides by it.
		/// </summary>
		int handCount;
		int foldCount;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			#region Filters
			if (playerhand.FacingTurnContinuationBet == false || playerhand.CheckTurn == false || playerhand.TurnActionsString.Length <= 1)
				return;

			//at a4bet pot, the min preflop actionstring length is 3; "x|br" with CouldThreeBet is a three-bet pot
			if (playerhand.FacingPreflopFourBet == false && playerhand.DidFourBet == false && (playerhand.PreflopActionsString.Length <= 2 || playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "x|br"))
				return;

			#endregion

			// A hand with none of the three responses recorded adds to neither count.
			if (playerhand.FoldedToTurnContinuationBet == true ||
				playerhand.CalledTurnContinuationBet == true ||
				playerhand.RaisedTurnContinuationBet == true)
			{
				Interlocked.Increment(ref handCount);
			}

			if (playerhand.FoldedToTurnContinuationBet == false)
				return;

			Interlocked.Increment(ref foldCount);
		}

		public override string Header
		{
			get
			{
				return "C/F";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "CF";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Check - Folded vs Turn CBet (Four-Bet Pot)";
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
				return "0002";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Checked & Folded when facing Turn ContBet (Four-Bet Pot)";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check - Folded vs Turn CBet (Four-Bet Pot)";
			}
		}

		public override object Value
		{
			get
			{
				// Example: 2 folds in 8 counted hands give 0.25. Zero counted hands yield
				// decimal.MinValue rather than a division by zero.
				return handCount > 0 ? ((decimal)foldCount) * 1.0m / ((decimal)handCount) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return handCount;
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

		public override object Clone()
		{
			return new StatCheckFoldVsTurnCBetFourBetPotOOP();
		}
	}
}
