/*
 * Divides the count of hands with a preflop raise by the count of voluntarily played hands.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatPFRVPIP : StatBase
	{
		private decimal vpipHands;

		private decimal pfrHands;

		public override object Value
		{
			get
			{
				return SafeDivide(this.pfrHands, this.vpipHands);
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
			// Both counts are kept independently on every hand, with no opportunity filter, and 0
			// played hands gives 0.
			if (phand.DidVPIP)
			{
				this.vpipHands += 1m;
			}
			if (phand.DidPFR)
			{
				this.pfrHands += 1m;
			}
		}

	}
}
