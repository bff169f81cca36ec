/*
 * Computes the share of hands where the player voluntarily played, out of hands whose
 * facing-action value is above the enum's default.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatVPIP : StatBase
	{
		private decimal opportunities;

		private decimal vpipHands;

		public override object Value
		{
			get
			{
				return SafeDivide(this.vpipHands, this.opportunities);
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
			// Hands at the default value change neither count, and no qualifying hands gives 0.
			if (phand.PreflopActionFacingPlayer > default(PreflopActionFacingPlayerType))
			{
				this.opportunities += 1m;
				if (phand.DidVPIP)
				{
					this.vpipHands += 1m;
				}
			}
		}

	}
}
