/*
 * Computes the share of seen flops on which the player bet or raised at least once, as a ratio
 * from 0 to 1.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatFlopAggPct : StatBase
	{
		private decimal aggressiveFlops;

		private decimal flopsSeen;

		public override object Value
		{
			get
			{
				// For example, 3 aggressive flops out of 12 seen gives 0.25, and no flops seen
				// gives 0 through SafeDivide.
				return SafeDivide(this.aggressiveFlops, this.flopsSeen);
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
				// A flop counts once, however many bets and raises it held.
				if (PokerHandExtensions.BetOnFlop(phand) || PokerHandExtensions.FlopRaiseCount(phand) > 0)
				{
					this.aggressiveFlops += 1m;
				}
			}
		}

	}
}
