/*
 * Computes three-bet frequency: hands with a three-bet divided by the hands that the extension
 * marks as three-bet opportunities.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatThreeBet : StatBase
	{
		private decimal threeBets;

		private decimal threeBetOpportunities;

		public override object Value
		{
			get
			{
				return SafeDivide(this.threeBets, this.threeBetOpportunities);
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
			if (PokerHandExtensions.ThreeBetOpportunity(phand))
			{
				this.threeBetOpportunities += 1m;
				// A three-bet outside an opportunity is ignored, so 5 three-bets in 40
				// opportunities give 0.125, and no opportunities gives 0.
				if (phand.DidThreeBet)
				{
					this.threeBets += 1m;
				}
			}
		}

	}
}
