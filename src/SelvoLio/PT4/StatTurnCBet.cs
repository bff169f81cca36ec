/*
 * Computes turn continuation bet frequency from the hand's own flags for a possible bet and a made
 * bet.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatTurnCBet : StatBase
	{
		private decimal cbetsMade;

		private decimal cbetOpportunities;

		public override object Value
		{
			get
			{
				return SafeDivide(this.cbetsMade, this.cbetOpportunities);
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
			if (phand.TurnContinuationBetPossible)
			{
				this.cbetOpportunities += 1m;
				// A made bet counts only when one was possible, so 3 made in 6 chances gives 0.5,
				// and no chances gives 0.
				if (phand.TurnContinuationBetMade)
				{
					this.cbetsMade += 1m;
				}
			}
		}

	}
}
