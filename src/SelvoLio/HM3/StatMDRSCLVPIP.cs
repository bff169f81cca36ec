/*
 * Measures how often the player voluntarily put money in the pot in middle-position hands facing a
 * raiser plus callers. Unlike the raise version it has no three-bet filter, so every such hand
 * counts in the denominator and DidVpip decides the numerator.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMDRSCLVPIP : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// A fresh instance starts with empty counters.
			return new StatMDRSCLVPIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.MiddlePosition) return;
			if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers) return;
			// Counting the denominator first means each matching hand is counted once there,
			// whatever DidVpip says.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.DidVpip) return;
			Interlocked.Increment(ref _numerator);
		}

		public override string Header => Constants.C_VPIP;

        public override string SearchTerms => Constants.MDKG__106;

        public override string UserStatname => Constants.MDKG__11_5_Voluntarily_put_in_pot_when_HJ_limps_CO_calls_11_6B_VPIP_n;

        public override StatCategories Category => StatCategories.vsSqueezer;

		public override string NumericalSortKey1 => Constants.MDKG__11_7;

		public override string HeaderMouseOverText => Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_;

        /// <summary>
        /// Tooltip text concatenates constant fragments with the current denominator and numerator
        /// counts.
        /// </summary>
        public override string MouseOverText => Constants.PERCENTAGE_OF + Constants.MDKG__15 + _denominator + Constants.MDKG__21 + _numerator;

        private int _denominator;
		private int _numerator;

		/// <summary>
		/// Fraction of matching hands, for example 6 of 24 gives 0.25. It returns decimal.MinValue
		/// when no hand matched, which avoids division by zero.
		/// </summary>
		public override object Value => (_denominator > 0) ? ((decimal)_numerator) * 1.0M / _denominator : decimal.MinValue;

		public override object Denominator => _denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
	}
}
