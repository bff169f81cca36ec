/*
 * Measures how often a player folds to a turn continuation bet when CheckTurn is false, and feeds
 * the result into a percentage stat. Each call to ProcessPlayerHand may raise a hand counter and a
 * fold counter. Value divides the fold counter by the hand counter, and MouseOverText shows both
 * as raw numbers.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;
using SelvoLio;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
	public class StatFoldToTurnCBetIP : StatBase
	{
		#region DataMembers
		private int _denominator = 0;
		private int _numerator = 0;
		#endregion

		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// StatFoldToTurnCBetOOP uses the opposite CheckTurn test. So any hand facing a turn
			// continuation bet meets exactly one of the two filters.
			if (!playerhand.FacingTurnContinuationBet || playerhand.CheckTurn)
				return;

			// Counted whatever the player does next. Interlocked keeps concurrent increments from
			// being lost.
			Interlocked.Increment(ref _denominator);

			if (!playerhand.FoldedToTurnContinuationBet)
				return;

			// Reached only after the denominator increment for this hand, so folds never outnumber
			// hands.
			Interlocked.Increment(ref _numerator);
		}
		#endregion

		#region Properties
		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "FTA_IP"; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Turn C-Bet vs AF IP"; } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Turn vs AF IP"; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F06"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold to turn c-bet vs aggressor IP (should have seen 4th card)"; } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "folded: " + _numerator + ", hands: " + _denominator; } }

		/// <summary>
		/// Example: 7 folds in 20 hands yields 0.35m. decimal.MinValue marks the case where
		/// _denominator is zero.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		#endregion

		#region Init / Cleanup
		/// <summary>
		/// Returns an instance with both counters at zero. The current counts are not carried over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFoldToTurnCBetIP(); }
		#endregion
	}
}
