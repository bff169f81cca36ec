/*
 * Counts every hand passed in, one per call with no filter, and reports the count as an int rather
 * than a decimal.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatTotalHands : StatBase
	{
		private int handCount;

		public override object Value
		{
			get
			{
				return this.handCount;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Count;
			}
		}

		public override void ProcessPlayerHand(ILeakBusterHand phand)
		{
			this.handCount++;
		}

	}
}
