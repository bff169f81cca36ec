/*
 * Measures how often a player who checked the river and then faced a river continuation bet folded
 * to it, counting only pots the filters treat as four-bet pots. ProcessPlayerHand runs once per
 * hand and drops hands that fail the filters. It then adds to handCount when a fold, call or raise
 * against the bet is recorded, and to foldCount on a fold. Value divides the two counts, and Clone
 * returns a new instance with both counts at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatCheckFoldVsRiverCBetFourBetPotOOP : StatBase
	{
		int handCount;
		int foldCount;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			//check whether this player could ever be in a situation that he faced a river cbet

			#region Filters
			if (playerhand.FacingRiverContinuationBet == false || playerhand.CheckRiver == false || playerhand.RiverActionsString.Length <= 1)
				return;
			
			//at a4bet pot, the min preflop actionstring length is 3; "x|br" with CouldThreeBet is a three-bet pot
			if (playerhand.FacingPreflopFourBet == false && playerhand.DidFourBet == false && (playerhand.PreflopActionsString.Length <= 2 || playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "x|br"))
				return;

			#endregion

			// Only a recorded fold, call or raise counts toward the denominator, so a hand with
			// none of the three leaves both counts unchanged.
			if (playerhand.FoldedToRiverContinuationBet == true ||
				playerhand.CalledRiverContinuationBet == true ||
				playerhand.RaisedRiverContinuationBet == true)
			{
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
				return "Check - Folded vs River CBet (Four-Bet Pot)";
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
				return "Checked & Folded when facing River ContBet (Four-Bet Pot)";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check - Folded vs River CBet (Four-Bet Pot)";
			}
		}

		public override object Value
		{
			get
			{
				// Example: 3 folds in 12 counted hands give 0.25. With no counted hands,
				// decimal.MinValue is returned instead of dividing by zero.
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
			return new StatCheckFoldVsRiverCBetFourBetPotOOP();
		}
	}
}
