/*
 * Measures how often a player who checked the river and then faced a river continuation bet
 * folded, restricted to single-raised pots as the filters define them. Each hand that passes the
 * filters adds to handCount when a fold, call or raise is recorded, and a fold also adds to
 * foldCount. Since every fold is also counted in handCount, Value stays between 0 and 1.
 * Increments go through Interlocked, so concurrent calls on one instance do not lose counts.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatCheckFoldVsRiverCBetRaisedPotOOP : StatBase
	{
		int handCount;
		int foldCount;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//check whether this player could ever be in a situation that he faced a river cbet

			#region Filters
			if (playerhand.FacingRiverContinuationBet == false || playerhand.CheckRiver == false || playerhand.RiverActionsString.Length <= 1)
				return;

			//preflop only two actions: open raise/3-bet/4-bet, fold / call

			if (playerhand.FacingPreflopFourBet == true || playerhand.DidFourBet == true || playerhand.PreflopActionsString.Length > 2)
				return;
			// After this and the previous check, only hands remain where no three-bet or four-bet
			// was faced or made and the preflop action string has at most two characters.
			if (playerhand.FacingPreflopThreeBet == true || playerhand.DidThreeBet == true || (playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "x|br"))
				return;

			#endregion

			if (playerhand.FoldedToRiverContinuationBet == true ||
				playerhand.CalledRiverContinuationBet == true ||
				playerhand.RaisedRiverContinuationBet == true)
			{
				// Hands that passed the filters but have no recorded response to the river bet are
				// left out of both counts.
				Interlocked.Increment(ref handCount);
			}

			if (playerhand.FoldedToRiverContinuationBet == false)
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
				return "Check - Folded vs River CBet (Raised Pot)";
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
				return "Checked & Folded when facing River ContBet (Raised Pot)";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check - Folded vs River CBet (Raised Pot)";
			}
		}

		public override object Value
		{
			get
			{
				// Example: 5 folds in 20 counted hands give 0.25. decimal.MinValue marks a player
				// with no counted hands.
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
			return new StatCheckFoldVsRiverCBetRaisedPotOOP();
		}
	}
}
