/*
 * Measures how often a player folds after checking the river in hands where a river continuation
 * bet was possible. It mirrors StatRiverCheckCallAfterMissedCBetOOP with the same filter and
 * denominator but counts folds. The two stats share a denominator for any given set of hands.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCheckFoldAfterMissedCBetOOP : StatBase
	{
		#region Override and abstract methods
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand counts only if a continuation bet was possible, the player checked, and more
			// than one river action was recorded.
			if (!playerhand.RiverContinuationBetPossible || !playerhand.CheckRiver ||
			    playerhand.RiverActionsString.Length <= 1)
			{
				return;
			}
			Interlocked.Increment(ref missedCBetCheckCount);
			if (playerhand.CheckFoldRiver)
			{
				Interlocked.Increment(ref checkFoldCount);
			}
		}

		public override string Header => LbTranslation.Instance["CHEC.FO.CBET.OOP"];

		public override string SearchTerms => LbTranslation.Instance["CHEC.FO.CBET.OOP"];

		public override string UserStatname => LbTranslation.Instance["CHEC.FO.CBET.OOP"];

		public override StatCategories Category => StatCategories.General;

		public override string NumericalSortKey1 => "L19";

		public override string HeaderMouseOverText =>
			LbTranslation.Instance["CHECK.FOLD.AFTER.MISSED.CBET.OOP"];

		/// <summary>
		/// No count tooltip; the header text is the only description.
		/// </summary>
		public override string MouseOverText => string.Empty;

		/// <summary>
		/// For example, 4 folds in 10 qualifying checks give 0.4. With no qualifying checks, the
		/// result is decimal.MinValue.
		/// </summary>
		public override object Value =>
			missedCBetCheckCount > 0
				? (decimal)this.checkFoldCount * new decimal(10, 0, 0, false, 1) /
				  (decimal)missedCBetCheckCount
				: decimal.MinValue;

		public override object Denominator => missedCBetCheckCount;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
		#endregion

		#region Constructors
		public StatRiverCheckFoldAfterMissedCBetOOP()
		{
		}

		/// <summary>
		/// The clone starts with both counters at zero.
		/// </summary>
		public override object Clone()
		{
			return new StatRiverCheckFoldAfterMissedCBetOOP();
		}
		#endregion

		#region Private vars
		private int missedCBetCheckCount;

		private int checkFoldCount;
		#endregion
	}
}
