/*
 * Computes how often the player reached showdown after seeing the flop.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatWentToShowdown : StatBase
	{
		private decimal flopsSeen;

		private decimal showdowns;

		public override object Value
		{
			get
			{
				return SafeDivide(this.showdowns, this.flopsSeen);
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
			if (PokerHandExtensions.SawFlop(phand))
			{
				this.flopsSeen += 1m;
				// A showdown counts only on a hand where the flop was seen, so 6 showdowns in 20
				// seen flops give 0.3.
				if (phand.SawShowdown)
				{
					this.showdowns += 1m;
				}
			}
		}

	}
}
