/*
 * Measures how often a player calls after checking the river in hands where a river continuation
 * bet was possible but a check was made instead. It uses the same opportunity and numerator scheme
 * as StatRiverCheckCall, limited to those hands. Unlike that stat, it supplies no count tooltip.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatRiverCheckCallAfterMissedCBetOOP : StatBase
	{
		#region Override and abstract methods
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// All three conditions must hold: a continuation bet was possible, the player checked,
			// and more than one river action was recorded.
			if (!playerhand.RiverContinuationBetPossible || !playerhand.CheckRiver ||
			    playerhand.RiverActionsString.Length <= 1)
			{
				return;
			}
			Interlocked.Increment(ref this.missedCBetCheckCount);
			if (playerhand.CheckCallRiver)
			{
				Interlocked.Increment(ref this.checkCallCount);
			}
		}

		public override string Header => LbTranslation.Instance["CHEC.CALL.CBET.OOP"];

		public override string SearchTerms => LbTranslation.Instance["CHEC.CALL.CBET.OOP"];

		public override string UserStatname => LbTranslation.Instance["CHEC.CALL.CBET.OOP"];

		public override StatCategories Category => StatCategories.General;

		public override string NumericalSortKey1 => "L20";

		public override string HeaderMouseOverText =>
			LbTranslation.Instance["CHECK.CALL.AFTER.MISSED.CBET.OOP"];

		/// <summary>
		/// Empty, so only HeaderMouseOverText describes this stat.
		/// </summary>
		public override string MouseOverText => string.Empty;

		/// <summary>
		/// For example, 3 check-calls out of 6 such checks give 0.5. With no qualifying checks,
		/// decimal.MinValue is returned.
		/// </summary>
		public override object Value =>
			this.missedCBetCheckCount > 0
				? (decimal)this.checkCallCount * new decimal(10, 0, 0, false, 1) /
				  (decimal)this.missedCBetCheckCount
				: decimal.MinValue;

		public override object Denominator => this.missedCBetCheckCount;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
		#endregion

		#region Constructors
		public StatRiverCheckCallAfterMissedCBetOOP()
		{
		}

		/// <summary>
		/// The new instance starts at zero rather than copying counts.
		/// </summary>
		public override object Clone()
		{
			return new StatRiverCheckCallAfterMissedCBetOOP();
		}
		#endregion

		#region Private vars
		private int missedCBetCheckCount;

		private int checkCallCount;
		#endregion
	}
}
