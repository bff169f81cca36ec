/*
 * Computes the share of reached showdowns that the player won.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatWonShowdown : StatBase
	{
		private decimal showdownsWon;

		private decimal showdowns;

		public override object Value
		{
			get
			{
				return SafeDivide(this.showdownsWon, this.showdowns);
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
			if (phand.SawShowdown)
			{
				this.showdowns += 1m;
				// A win counts only inside a showdown, which keeps the ratio from 0 to 1. For
				// example, 4 wins in 10 showdowns give 0.4, and no showdowns gives 0.
				if (PokerHandExtensions.WonAtShowdown(phand))
				{
					this.showdownsWon += 1m;
				}
			}
		}

	}
}
