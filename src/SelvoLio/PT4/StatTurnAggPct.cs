/*
 * Computes the share of seen turns on which the player bet or raised at least once.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatTurnAggPct : StatBase
	{
		private decimal aggressiveTurns;

		private decimal turnsSeen;

		public override object Value
		{
			get
			{
				return SafeDivide(this.aggressiveTurns, this.turnsSeen);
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
			if (PokerHandExtensions.SawTurn(phand))
			{
				this.turnsSeen += 1m;
				// A turn counts once, however many bets and raises it held, so 2 aggressive turns
				// out of 8 seen give 0.25.
				if (PokerHandExtensions.BetOnTurn(phand) || PokerHandExtensions.TurnRaiseCount(phand) > 0)
				{
					this.aggressiveTurns += 1m;
				}
			}
		}

	}
}
