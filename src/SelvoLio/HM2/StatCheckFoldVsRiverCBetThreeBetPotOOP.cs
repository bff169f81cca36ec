using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	/// <summary>
	/// Counts check-folds versus a river continuation bet in three-bet pots. It is the counterpart
	/// of the raised-pot stat.
	/// </summary>
	public class StatCheckFoldVsRiverCBetThreeBetPotOOP : StatBase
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

			if (playerhand.FacingPreflopFourBet == true || playerhand.DidFourBet == true || (playerhand.PreflopActionsString.Length > 2 && playerhand.PreflopActionsString != "x|br"))
				return;

			// A hand is kept if the player faced or made a three-bet. It is also kept if
			// CouldThreeBet holds with the preflop string "x|br", which is exactly the case the
			// raised-pot stat excludes. Four-bet pots and preflop strings longer than 2, other
			// than "x|br", were already dropped.
			if (playerhand.FacingPreflopThreeBet == false && playerhand.DidThreeBet == false && !(playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "x|br"))
				return;

			#endregion

			// Only a response to the bet (fold, call or raise) puts the hand into the denominator.
			if (playerhand.FoldedToRiverContinuationBet == true ||
				playerhand.CalledRiverContinuationBet == true ||
				playerhand.RaisedRiverContinuationBet == true)
			{
				// Interlocked keeps the count exact under concurrent processing.
				Interlocked.Increment(ref handCount);
			}

			if (playerhand.FoldedToRiverContinuationBet == false)
				return;

			// Folds are counted only within hands already in handCount, so the ratio cannot exceed
			// 1.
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
				return "Check - Folded vs River Cbet (Three-Bet Pot)";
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
				return "Checked & Folded when Facing River Cbet (Three-Bet Pot)";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Check - Folded vs River Cbet (Three-Bet Pot)";
			}
		}

		public override object Value
		{
			get
			{
				// decimal.MinValue marks "no data" when handCount is zero. For example, 5 folds in
				// 20 hands gives 0.25.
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
			// The new instance starts with empty counts.
			return new StatCheckFoldVsRiverCBetThreeBetPotOOP();
		}
	}
}
