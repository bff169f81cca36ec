/*
 * Sums each hand's net amount won into one currency total with no division, so losing hands lower
 * it and no hands gives 0.
 */
using SelvoLio;
using SelvoLio.Stats;

namespace SelvoLio.PT4
{
	internal class StatNetAmountWon : StatBase
	{
		private decimal netAmountWon;

		public override object Value
		{
			get
			{
				return this.netAmountWon;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Currency;
			}
		}

		public override void ProcessPlayerHand(ILeakBusterHand phand)
		{
			this.netAmountWon += phand.NetAmountWon;
		}

	}
}
