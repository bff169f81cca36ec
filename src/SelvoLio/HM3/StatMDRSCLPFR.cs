/*
 * Measures how often the preflop action string starts with Constants.CHECK in middle-position
 * hands facing a raiser plus callers, counting only hands where a three-bet was possible.
 * ProcessPlayerHand applies the three filters in turn, then updates the denominator and
 * conditionally the numerator.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMDRSCLPFR : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a new instance with zeroed counters, and current counts are not copied.
			return new StatMDRSCLPFR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.MiddlePosition) return;
			if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers) return;
			// Hands where a three-bet was not possible never reach the denominator, so they do not
			// dilute the rate.
			if (!playerhand.CouldThreeBet) return;
			// Counted ahead of the numerator test, so the numerator is always a subset of the
			// denominator, and the increment is atomic under concurrent processing.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.PreFlopActionsString.StartsWith(Constants.CHECK)) return;
			Interlocked.Increment(ref _numerator);
		}

		public override string Header => Constants.C_PFR;

        public override string SearchTerms => Constants.MDKG__105;

        public override string UserStatname => Constants.MDKG__06_6B_Preflop_raise_when_HJ_limps_CO_calls_also_6B_PFR_n;

        public override StatCategories Category => StatCategories.Squeeze;

		public override string NumericalSortKey1 => Constants.MDKG__12;

		public override string HeaderMouseOverText => Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_;

        public override string MouseOverText => Constants.PERCENTAGE_OF + Constants.MDKG__15 + _denominator + Constants.MDKG__20 + _numerator;

        private int _denominator;
		private int _numerator;

		/// <summary>
		/// Gives a fraction such as 1 of 4 producing 0.25, or decimal.MinValue when no hand
		/// qualified.
		/// </summary>
		public override object Value => (_denominator > 0) ? ((decimal)_numerator) * 1.0M / _denominator : decimal.MinValue;

		public override object Denominator => _denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
	}
}
