/*
 * Computes the fold rate against a flop continuation bet in pots that pass a preflop three-bet
 * test but show no four-bet, and reports it as a percentage stat. ProcessPlayerHand filters each
 * hand and then updates two counters. Value divides the fold counter by the hand counter, while
 * MouseOverText returns the stat name. Clone produces a zeroed copy of the stat's type.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;
using SelvoLio;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
	public class StatFoldVsFlopCBetThreeBetPotIP : StatBase
	{
		#region DataMembers
		private int _denominator = 0;
		private int _numerator = 0;
		#endregion

		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Without a flop continuation bet, neither counter changes.
			if (!playerhand.FacingFlopContinuationBet)
				return;

			// With && above ||, a hand passes only if it faced or made a three-bet, or
			// CouldThreeBet is set with a preflop action string of exactly "c". It must also have
			// no four-bet, a preflop string of at most two characters, and not CheckFlop combined
			// with a flop string longer than one character.
			if (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || playerhand.PreflopActionsString != "c") || playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2 || playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
				return;

			// A fold, call or raise must be recorded. Because folds qualify, _numerator cannot
			// exceed _denominator.
			if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
				Interlocked.Increment(ref _denominator);

			if (!playerhand.FoldedToFlopContinuationBet)
				return;

			// Interlocked prevents lost increments under concurrent calls.
			Interlocked.Increment(ref _numerator);
		}
		#endregion

		#region Properties
		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "FvCB3_IP"; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to Flop vs Aggressor IP"; } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold Flop vs Aggr IP in 3b pot"; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

		/// <summary>
		/// This key is the same one the four-bet pot and raised pot variants return.
		/// </summary>
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F08"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold to flop c-bet vs aggressor IP in threeBet pot (has seen 4th street)"; } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return UserStatname; } }

		/// <summary>
		/// Example: 9 folds in 30 counted hands gives 0.3m. decimal.MinValue stands for zero
		/// counted hands.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		#endregion

		#region Init / Cleanup
		/// <summary>
		/// Counts are not carried over to the new instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFoldVsFlopCBetThreeBetPotIP(); }
		#endregion
	}
}
