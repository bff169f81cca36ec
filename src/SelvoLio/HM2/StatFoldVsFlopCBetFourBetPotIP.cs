/*
 * Computes the fold rate against a flop continuation bet in hands that pass a preflop four-bet
 * test, and reports it as a percentage stat. ProcessPlayerHand filters each hand and updates two
 * counters. Value divides them, and MouseOverText returns only the stat name. Clone yields a new,
 * zeroed instance.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;
using SelvoLio;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
	public class StatFoldVsFlopCBetFourBetPotIP : StatBase
	{
		#region DataMembers
		private int _denominator = 0;
		private int _numerator = 0;
		#endregion

		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands not facing a flop continuation bet never reach either counter.
			if (!playerhand.FacingFlopContinuationBet)
				return;

			// A hand passes only if it faced or made a four-bet, or its preflop action string is
			// longer than two characters. Hands where CheckFlop is set and the flop action string
			// has more than one character are dropped. The raised pot and three-bet pot variants
			// reject all four-bets and preflop strings over two characters, so none of them counts
			// a hand this class counts.
			if (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2 || playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1)
				return;

			// A hand with none of fold, call or raise recorded is left out of the denominator. A
			// fold meets this test, so _numerator never passes _denominator.
			if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
				Interlocked.Increment(ref _denominator);

			if (!playerhand.FoldedToFlopContinuationBet)
				return;

			Interlocked.Increment(ref _numerator);
		}
		#endregion

		#region Properties
		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "FvCB4f_IP"; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold Flop vs Aggressor IP"; } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold Flop vs Aggr IP in FB pot"; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

		/// <summary>
		/// The same key is used by StatFoldVsFlopCBetRaisedPotIP and
		/// StatFoldVsFlopCBetThreeBetPotIP.
		/// </summary>
		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F08"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold to flop c-bet vs aggressor IP in FB pot (has seen 4th street)"; } }

		/// <summary>
		/// Unlike the turn stats, this shows no counts.
		/// </summary>
		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return UserStatname; } }

		/// <summary>
		/// Example: 5 folds in 10 counted hands gives 0.5m. With no counted hands, it returns
		/// decimal.MinValue.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		#endregion

		#region Init / Cleanup
		/// <summary>
		/// A new instance with zero counters; the counts are not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFoldVsFlopCBetFourBetPotIP(); }
		#endregion
	}
}
