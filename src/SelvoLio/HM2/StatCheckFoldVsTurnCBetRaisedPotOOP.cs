/*
 * Measures how often a player who checked the turn and then faced a turn continuation bet folded,
 * restricted to single-raised pots as the filters define them. ProcessPlayerHand filters each
 * hand, then counts a recorded fold, call or raise in handCount and a fold in foldCount as well.
 * That keeps foldCount no larger than handCount. Value reports foldCount divided by handCount, and
 * Clone starts a fresh instance with both counts at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatCheckFoldVsTurnCBetRaisedPotOOP : StatBase
	{
		int handCount;
		int foldCount;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			#region Filters
			if (playerhand.FacingTurnContinuationBet == false || playerhand.CheckTurn == false || playerhand.TurnActionsString.Length <= 1)
				return;

			//preflop only two actions: open raise/3-bet/4-bet, fold / call

			if (playerhand.FacingPreflopFourBet == true || playerhand.DidFourBet == true || playerhand.PreflopActionsString.Length > 2)
				return;
			// With the previous check, this leaves only hands where no three-bet or four-bet was
			// faced or made and the preflop action string is at most two characters long.
			if (playerhand.FacingPreflopThreeBet == true || playerhand.DidThreeBet == true || (playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "x|br"))
				return;

			#endregion

			// Hands without a recorded response to the turn bet do not enter the denominator.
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
				return "Check - Folded vs Turn CBet (Raised Pot)";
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
				return "Checked & Folded when facing Turn ContBet (Raised Pot)";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check - Folded vs Turn CBet (Raised Pot)";
			}
		}

		public override object Value
		{
			get
			{
				// Example: 6 folds in 24 counted hands give 0.25. decimal.MinValue stands in when
				// no hand was counted.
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
			return new StatCheckFoldVsTurnCBetRaisedPotOOP();
		}
	}
}
