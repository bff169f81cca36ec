/*
 * Computes squeeze frequency: hands with a squeeze divided by the hands that the extension marks
 * as squeeze opportunities.
 */
using SelvoLio;
using SelvoLio.Extensions;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatSqueeze : StatBase
	{
		private decimal squeezes;

		private decimal squeezeOpportunities;

		public override object Value
		{
			get
			{
				return SafeDivide(this.squeezes, this.squeezeOpportunities);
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
			if (PokerHandExtensions.SqueezeOpportunity(phand))
			{
				this.squeezeOpportunities += 1m;
				// A squeeze counts only inside an opportunity, so the ratio stays from 0 to 1, and
				// no opportunities gives 0.
				if (phand.DidSqueeze)
				{
					this.squeezes += 1m;
				}
			}
		}

	}
}
