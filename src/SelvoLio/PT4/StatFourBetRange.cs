/*
 * Estimates how often a player four-bets overall by multiplying the preflop raise rate by the rate
 * of four-betting when three-bet after raising.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatFourBetRange : StatBase
	{
		private decimal preflopRaises;

		private decimal totalHands;

		private decimal handsWithoutPreflopAction;

		private decimal fourBets;

		private decimal fourBetOpportunities;

		public override object Value
		{
			get
			{
				// Hands with no preflop actions leave the base. For example, 100 hands with 10
				// such hands and 18 raises give 0.2, and 2 four-bets in 8 chances then give 0.2 *
				// 0.25 = 0.05.
				decimal val = SafeDivide(this.preflopRaises, this.totalHands - this.handsWithoutPreflopAction);
				decimal val2 = SafeDivide(this.fourBets, this.fourBetOpportunities);
				return val * val2;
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
			this.totalHands += 1m;
			// Each early return skips the later counters, so a four-bet chance is only counted on
			// a hand where the player raised preflop.
			if (phand.PreflopActionsString.Length <= 0)
			{
				this.handsWithoutPreflopAction += 1m;
				return;
			}
			if (!phand.DidPFR)
			{
				return;
			}
			this.preflopRaises += 1m;
			if (!PokerHandExtensions.WasThreeBet(phand) || !PokerHandExtensions.CanFourBet(phand))
			{
				return;
			}
			this.fourBetOpportunities += 1m;
			if (!phand.DidFourBet)
			{
				return;
			}
			this.fourBets += 1m;
		}

	}
}
