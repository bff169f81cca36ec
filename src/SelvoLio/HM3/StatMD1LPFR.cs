/*
 * Measures how often the player's preflop action string starts with Constants.CHECK in
 * middle-position hands facing exactly one limper where stack sizes allowed a raise, and reports
 * that share as a fraction. ProcessPlayerHand filters each hand and updates two counters, and
 * Value, Denominator and MouseOverText read those counters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMD1LPFR : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a fresh instance whose counters start at zero, so counts gathered so far are
			// not carried into the clone.
			return new StatMD1LPFR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.MiddlePosition) return;
			if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;
			// Hands where stack sizes rule out a raise are dropped before the denominator, so they
			// affect neither side of the ratio.
			if (playerhand.NoPfrPossibleDueToStackSizes) return;
			// The denominator is counted before the numerator test, so every qualifying hand is
			// counted once here and the numerator can never exceed it. Interlocked keeps each
			// increment atomic if hands are processed on several threads.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.PreFlopActionsString.StartsWith(Constants.CHECK)) return;
			Interlocked.Increment(ref _numerator);
		}

        public override string Header => Constants.C_PFR;

        public override string SearchTerms => Constants.MDKG__101;

        public override string UserStatname => Constants._06_7_Preflop_Raise_when_1_player_limps_in_MIDDLE;

        public override StatCategories Category => StatCategories.vsOneLimper;

		public override string NumericalSortKey1 => Constants.MDKG__11;

		public override string HeaderMouseOverText => Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_;

        public override string MouseOverText => Constants.PERCENTAGE_OF + Constants.MDKG__15 + _denominator + Constants.MDKG__16 + _numerator;

        private int _denominator;
		private int _numerator;

		/// <summary>
		/// Yields a fraction, not a percent: 3 of 12 gives 0.25. With no qualifying hands it
		/// returns decimal.MinValue instead of dividing by zero.
		/// </summary>
		public override object Value => (_denominator > 0) ? ((decimal)_numerator) * 1.0M / _denominator : decimal.MinValue;

		public override object Denominator => _denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
	}
}
