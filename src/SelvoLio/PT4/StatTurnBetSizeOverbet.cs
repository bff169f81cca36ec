/*
 * Computes how often the player's turn bets were larger than the pot, out of all hands where the
 * player bet the turn.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatTurnBetSizeOverbet : StatBase
	{
		private decimal overbets;

		private decimal turnBets;

		public override object Value
		{
			get
			{
				return SafeDivide(this.overbets, this.turnBets);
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
			if (PokerHandExtensions.BetOnTurn(phand))
			{
				this.turnBets += 1m;
				// The test is strict: a bet of exactly 100 percent of the pot is not an overbet,
				// while 101 percent is.
				if (PokerHandExtensions.TurnBetSizePercentOfPot(phand) > 100m)
				{
					this.overbets += 1m;
				}
			}
		}

	}
}
