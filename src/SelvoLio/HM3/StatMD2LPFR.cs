/*
 * Measures how often the preflop action string starts with Constants.CHECK in middle-position
 * hands facing two or more limpers, leaving out hands where stack sizes made a raise impossible.
 * Each processed hand may raise the denominator and then the numerator, and Value turns the pair
 * into a fraction.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMD2LPFR : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Cloning yields an empty counter pair rather than a copy of the current tallies.
			return new StatMD2LPFR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.MiddlePosition) return;
			if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) return;
			// Stack-limited hands are skipped before counting, so they lower neither counter.
			if (playerhand.NoPfrPossibleDueToStackSizes) return;
			// Every hand that reaches this point counts once, before the numerator test, and
			// Interlocked keeps concurrent updates from being lost.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.PreFlopActionsString.StartsWith(Constants.CHECK)) return;
			Interlocked.Increment(ref _numerator);
		}

		public override string Header => Constants.C_PFR;

        public override string SearchTerms => Constants.MDKG__103;

        public override string UserStatname => Constants.MDKG__06_9_Preflop_Raise_when_2_or_more_players_limp_in_MIDDLE;

        public override StatCategories Category => StatCategories.vsTwoPlusLimpers;

		public override string NumericalSortKey1 => Constants.MDKG__18;

		public override string HeaderMouseOverText => Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_;

        public override string MouseOverText => Constants.PERCENTAGE_OF + Constants.MDKG__15 + _denominator + Constants.MDKG__19 + _numerator;

        private int _denominator;
		private int _numerator;

		/// <summary>
		/// Dividing by 1.0M leaves the numerator unchanged, so the result is numerator over
		/// denominator: 5 of 20 gives 0.25. It returns decimal.MinValue when nothing qualified.
		/// </summary>
		public override object Value => (_denominator > 0) ? ((decimal)_numerator) / 1.0M / _denominator : decimal.MinValue;

		public override object Denominator => _denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
	}
}
