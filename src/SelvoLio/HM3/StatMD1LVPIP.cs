/*
 * Measures how often the player voluntarily put money in the pot in middle-position hands facing
 * exactly one limper. It uses the same two-counter scheme as the raise stat, but it has no
 * stack-size filter, so every such hand enters the denominator and DidVpip alone decides the
 * numerator.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMD1LVPIP : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The new instance starts with zero counts.
			return new StatMD1LVPIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.MiddlePosition) return;
			if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;
			// Counted before the DidVpip test, so the numerator never exceeds the denominator.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.DidVpip) return;
			Interlocked.Increment(ref _numerator);
		}

		public override string Header => Constants.C_VPIP;

        public override string SearchTerms => Constants.MDKG__102;

        public override string UserStatname => Constants.MDKG__11_1_Voluntarily_put_in_pot_when_1_player_limps_in_MIDDLE;

        public override StatCategories Category => StatCategories.vsOneLimper;

		public override string NumericalSortKey1 => Constants.MDKG__11_2;

		public override string HeaderMouseOverText => Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_;

        /// <summary>
        /// Builds the tooltip by concatenating constant text with the live denominator and
        /// numerator counts.
        /// </summary>
        public override string MouseOverText => Constants.PERCENTAGE_OF + Constants.MDKG__15 + _denominator + Constants.MDKG__16 + _numerator;

        private int _denominator;
		private int _numerator;

		/// <summary>
		/// Fraction of qualifying hands, for example 4 of 10 gives 0.4. It returns decimal.MinValue
		/// when no hand has qualified.
		/// </summary>
		public override object Value => (_denominator > 0) ? ((decimal)_numerator) * 1.0M / _denominator : decimal.MinValue;

		public override object Denominator => _denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
	}
}
