using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	/// <summary>
	/// Computes preflop raise frequency: hands with a raise divided by hands whose facing-action
	/// value is above the enum's default.
	/// </summary>
	internal class StatPFR : StatBase
	{
		private decimal opportunities;

		private decimal raises;

		public override object Value
		{
			get
			{
				return SafeDivide(this.raises, this.opportunities);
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
			// Hands at the default value add to neither count, so they leave the ratio unchanged.
			if (phand.PreflopActionFacingPlayer > default(PreflopActionFacingPlayerType))
			{
				this.opportunities += 1m;
				if (phand.DidPFR)
				{
					this.raises += 1m;
				}
			}
		}

	}
}
