/*
 * Computes how often a player folds to a flop continuation bet in pots that show no three-bet or
 * four-bet, and reports it as a percentage stat. ProcessPlayerHand applies one combined filter and
 * then updates a hand counter and a fold counter. Value turns the two into a ratio. Clone supplies
 * a new instance with zero counts.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using LeakBuster2NL.Common;
using SelvoLio;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
	public class StatFoldVsFlopCBetRaisedPotIP : StatBase
	{
		#region DataMembers
		private int _denominator = 0;
		private int _numerator = 0;
		#endregion

		#region Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Any single clause rejects the hand. These clauses are: facing or making a three-bet
			// or four-bet; CouldThreeBet with a preflop action string of exactly "c"; a preflop
			// string over two characters; NoFlopFirstRaisePossibleDueToStackSizes; or CheckFlop
			// with more than one flop action. The three-bet clauses reverse those of
			// StatFoldVsFlopCBetThreeBetPotIP, so the two never count the same hand.
			if (!playerhand.FacingFlopContinuationBet || playerhand.NoFlopFirstRaisePossibleDueToStackSizes || playerhand.FacingPreflopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "c") || playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2 || (playerhand.CheckFlop && playerhand.FlopActionsString.Length > 1))
				return;

			// A fold, call or raise must be recorded for the hand to count. Folds qualify, so
			// _numerator stays at or below _denominator.
			if (playerhand.FoldedToFlopContinuationBet || playerhand.CalledFlopContinuationBet || playerhand.RaisedFlopContinuationBet)
				Interlocked.Increment(ref _denominator);

			if (!playerhand.FoldedToFlopContinuationBet)
				return;

			// Interlocked keeps increments exact when hands are processed concurrently.
			Interlocked.Increment(ref _numerator);
		}
		#endregion

		#region Properties
		public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "FvCBRP_IP"; } }

		public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold Flop vs Aggressor IP Raised Pot"; } }

		public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold Flop vs Aggr IP Raised Pot"; } }

		public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

		public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F08"; } }

		public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "fold to flop c-bet vs aggressor IP in Single Raised Pot"; } }

		public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return UserStatname; } }

		/// <summary>
		/// Example: 6 folds in 15 counted hands gives 0.4m. With no counted hands, it returns
		/// decimal.MinValue.
		/// </summary>
		public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator > 0 ? (decimal)_numerator * 1.0m / (decimal)_denominator : decimal.MinValue; } }

		public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denominator; } }

		public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

		public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
		#endregion

		#region Init / Cleanup
		/// <summary>
		/// The new instance starts at zero; the counts are not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone() { return new StatFoldVsFlopCBetRaisedPotIP(); }
		#endregion
	}
}
