/*
 * Computes the share of seen postflop streets on which the player bet or raised, pooling flop,
 * turn and river into one ratio.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatPostflopAggressionPercentage : StatBase
	{
		private decimal aggressiveStreets;

		private decimal streetsSeen;

		public override object Value
		{
			get
			{
				return SafeDivide(this.aggressiveStreets, this.streetsSeen);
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
			// Each street is checked on its own, so one hand can add up to three to the base.
			// Seeing flop and turn but betting only the flop adds 2 seen and 1 aggressive, which
			// gives 0.5.
			if (PokerHandExtensions.SawFlop(phand))
			{
				this.streetsSeen += 1m;
				if (PokerHandExtensions.BetOnFlop(phand) || PokerHandExtensions.FlopRaiseCount(phand) > 0)
				{
					this.aggressiveStreets += 1m;
				}
			}
			if (PokerHandExtensions.SawTurn(phand))
			{
				this.streetsSeen += 1m;
				if (PokerHandExtensions.BetOnTurn(phand) || PokerHandExtensions.TurnRaiseCount(phand) > 0)
				{
					this.aggressiveStreets += 1m;
				}
			}
			if (PokerHandExtensions.SawRiver(phand))
			{
				this.streetsSeen += 1m;
				if (PokerHandExtensions.BetOnRiver(phand) || PokerHandExtensions.RiverRaiseCount(phand) > 0)
				{
					this.aggressiveStreets += 1m;
				}
			}
		}

	}
}
