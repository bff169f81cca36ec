/*
 * Measures how often a player who checked the turn and then faced a turn continuation bet folded,
 * restricted to three-bet pots. Besides hands where a three-bet was faced or made, the filters
 * also keep hands where CouldThreeBet holds with the preflop string "x|br". ProcessPlayerHand then
 * adds to handCount for a recorded fold, call or raise, and to foldCount for a fold. Value divides
 * the two counts, and Interlocked increments let several threads feed one instance.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatCheckFoldVsTurnCBetThreeBetPotOOP : StatBase
	{
		/// <summary>
		/// Hands with a recorded fold, call or raise against the turn bet. This is both the
		/// Denominator and the divisor in Value.
		/// </summary>
		int handCount;
		int foldCount;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			#region Filters
			if (playerhand.FacingTurnContinuationBet == false || playerhand.CheckTurn == false || playerhand.TurnActionsString.Length <= 1)
				return;

			//preflop only two actions: open raise/3-bet/4-bet, fold / call

			if (playerhand.FacingPreflopFourBet == true || playerhand.DidFourBet == true || (playerhand.PreflopActionsString.Length > 2 && playerhand.PreflopActionsString != "x|br"))
				return;

			// A hand is kept if the player faced or made a three-bet, or if CouldThreeBet holds
			// with the preflop string "x|br". Four-bet pots and preflop strings longer than 2, other
			// than "x|br", were already removed above.
			if (playerhand.FacingPreflopThreeBet == false && playerhand.DidThreeBet == false && !(playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "x|br"))
				return;

			#endregion

			// Only a recorded response counts, so a hand that passed the filters but shows none of
			// the three flags changes neither count.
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
				return "Check - Folded vs Turn Cbet (Three-Bet Pot)";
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
				return "Checked & Folded when Facing Turn Cbet (Three-Bet Pot)";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check - Folded vs Turn Cbet (Three-Bet Pot)";
			}
		}

		public override object Value
		{
			get
			{
				// Example: 4 folds in 10 counted hands give 0.4. Because every fold is also
				// counted in handCount, the result never exceeds 1, and decimal.MinValue is
				// returned when handCount is zero.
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
			return new StatCheckFoldVsTurnCBetThreeBetPotOOP();
		}
	}
}
