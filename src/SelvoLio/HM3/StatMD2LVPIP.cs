/*
 * Measures how often the player voluntarily put money in the pot in middle-position hands facing
 * two or more limpers. Every hand matching position and action type is counted in the denominator,
 * and those with DidVpip set are also counted in the numerator. Value reports the ratio as a
 * fraction.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatMD2LVPIP : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The clone starts with both counts at zero.
			return new StatMD2LVPIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.MiddlePosition) return;
			if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers) return;
			// Incremented before the DidVpip check, so each matching hand is counted exactly once
			// and the numerator stays at or below the denominator.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.DidVpip) return;
			Interlocked.Increment(ref _numerator);
		}

		public override string Header => Constants.C_VPIP;

        public override string SearchTerms => Constants.MDKG__104;

        public override string UserStatname => Constants.MDKG__11_3_Voluntarily_put_in_pot_when_2_or_more_players_limp_in_MIDDLE;

        public override StatCategories Category => StatCategories.vsTwoPlusLimpers;

		public override string NumericalSortKey1 => Constants.MDKG__11_4;

		public override string HeaderMouseOverText => Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_;

        /// <summary>
        /// The tooltip text embeds the current denominator and numerator counts between constant
        /// fragments.
        /// </summary>
        public override string MouseOverText => Constants.PERCENTAGE_OF + Constants.MDKG__15 + _denominator + Constants.MDKG__17 + _numerator;

        private int _denominator;
		private int _numerator;

		/// <summary>
		/// Dividing by 1.0M does not change the value, so 2 of 8 yields 0.25. An empty denominator
		/// yields decimal.MinValue.
		/// </summary>
		public override object Value => (_denominator > 0) ? ((decimal)_numerator) / 1.0M / _denominator : decimal.MinValue;

		public override object Denominator => _denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;
	}
}
