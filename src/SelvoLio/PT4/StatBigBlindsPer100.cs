/*
 * Tracks net big blinds per 100 hands by summing each hand's net big blinds and counting hands.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatBigBlindsPer100 : StatBase
	{
		private decimal bigBlindsWon;

		private decimal handCount;

		public override object Value
		{
			get
			{
				// For example, 30 won over 200 hands gives 100 * 0.15 = 15, and no hands gives 0.
				return 100m * SafeDivide(this.bigBlindsWon, this.handCount);
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.ColoredDecimal;
			}
		}

		public override void ProcessPlayerHand(ILeakBusterHand phand)
		{
			this.bigBlindsWon += phand.NetBigBlindsWon;
			this.handCount += 1m;
		}

	}
}
