/*
 * Computes steal frequency: of the unopened pots reached in the cutoff, button or small blind, the
 * share where the player raised preflop.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatStealPct : StatBase
	{
		private decimal steals;

		private decimal stealOpportunities;

		public override object Value
		{
			get
			{
				return SafeDivide(this.steals, this.stealOpportunities);
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		public override void ProcessPlayerHand(ILeakBusterHand phand)
		{
			// Any other facing action or position returns early and touches neither counter. For
			// example, 10 qualifying hands with 4 raises give 0.4.
			if (phand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened || (phand.Position != PositionType.Cutoff && phand.Position != PositionType.Button && phand.Position != PositionType.SmallBlind))
			{
				return;
			}
			this.stealOpportunities += 1m;
			if (!phand.DidPFR)
			{
				return;
			}
			this.steals += 1m;
		}

	}
}
