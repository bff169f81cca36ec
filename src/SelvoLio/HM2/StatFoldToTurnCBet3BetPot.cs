/*
 * Counts how often a player folds to a turn continuation bet in a pot that passes a preflop
 * three-bet test, and reports the result as a percentage stat. ProcessPlayerHand runs once per
 * player hand and raises two counters held by the instance. Value, Denominator and MouseOverText
 * read those counters back. Clone gives out a new instance whose counters start at zero.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;
using SelvoLio;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
	public class StatFoldToTurnCBet3BetPot : StatBase
	{
		#region DataMembers
		/// <summary>
		/// Number of hands that passed both filters. Value divides by it.
		/// </summary>
		private int _denominator = 0;
		/// <summary>
		/// Each increment here follows an increment of _denominator for the same hand, so this
		/// count stays at or below it.
		/// </summary>
		private int _numerator = 0;
		#endregion

		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.FacingTurnContinuationBet)
				return;

			// Because && binds tighter than ||, a hand passes only if it faced or made a
			// three-bet, or CouldThreeBet is set and the preflop action string is exactly "c". It
			// must also have neither faced nor made a four-bet, and its preflop action string must
			// be at most two characters long.
			if (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || playerhand.PreflopActionsString != "c") || playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2)
				return;

			// Interlocked keeps concurrent calls from losing increments.
			Interlocked.Increment(ref _denominator);

			if (!playerhand.FoldedToTurnContinuationBet)
				return;

			Interlocked.Increment(ref _numerator);
		}
		#endregion

		#region Properties
		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "FTAf3"; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Turn C-Bet vs AF after 3bet pot"; } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Turn vs AF 3bet pot"; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.ThreeBetPots; } }

		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F05"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold to turn c-bet vs aggressor after 3bet pot (should have seen 4th card)"; } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "folded: " + _numerator + ", hands: " + _denominator; } }

		/// <summary>
		/// Example: 3 folds in 12 hands gives 0.25m. With no hands, it returns decimal.MinValue
		/// rather than dividing by zero.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		#endregion

		#region Init / Cleanup
		/// <summary>
		/// Counts are not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFoldToTurnCBet3BetPot(); }
		#endregion
	}
}
