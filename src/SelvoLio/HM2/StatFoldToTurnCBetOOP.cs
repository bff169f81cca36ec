/*
 * Measures how often a player folds to a turn continuation bet when CheckTurn is true, and reports
 * the result as a percentage stat. ProcessPlayerHand filters each hand and then bumps a hand
 * counter and, for folds, a fold counter. The read-only properties turn these counters into a
 * ratio and a hover text.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;
using SelvoLio;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
	public class StatFoldToTurnCBetOOP : StatBase
	{
		#region DataMembers
		private int _denominator = 0;
		private int _numerator = 0;
		#endregion

		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// This filter mirrors StatFoldToTurnCBetIP, which requires CheckTurn to be false. A
			// hand facing a turn continuation bet therefore passes the filter of exactly one of
			// the two classes.
			if (!playerhand.FacingTurnContinuationBet || !playerhand.CheckTurn)
				return;

			// Counted regardless of the player's response. Interlocked keeps concurrent increments
			// exact.
			Interlocked.Increment(ref _denominator);

			if (!playerhand.FoldedToTurnContinuationBet)
				return;

			// Follows the denominator increment for the same hand, keeping _numerator no greater
			// than _denominator.
			Interlocked.Increment(ref _numerator);
		}
		#endregion

		#region Properties
		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "FTA_OOP"; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Turn C-Bet vs AF OOP"; } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Turn vs AF OOP"; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F07"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold to turn c-bet vs aggressor OOP (should have seen 4th card)"; } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "folded: " + _numerator + ", hands: " + _denominator; } }

		/// <summary>
		/// Example: 2 folds in 8 hands gives 0.25m. With zero hands, it returns decimal.MinValue
		/// instead of dividing.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		#endregion

		#region Init / Cleanup
		/// <summary>
		/// The counts are not copied; the new instance starts at zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFoldToTurnCBetOOP(); }
		#endregion
	}
}
