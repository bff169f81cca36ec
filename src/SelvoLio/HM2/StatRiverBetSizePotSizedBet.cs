/*
 * Measures the share of river bets sized between 85% and 105% of the pot after the turn.
 * ProcessPlayerHand adds every river bet to the denominator and adds in-band bets to the value,
 * and Value divides them.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetSizePotSizedBet : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.BetRiver)
			{
				return;
			}
			// All river bets enter the sample, so bets outside the band lower the ratio.
			Interlocked.Increment(ref _denominator);
			// The band excludes its lower edge and includes its upper edge. With a 1000-cent pot,
			// 850 cents is excluded, 851 to 1050 cents count, and 1051 cents falls in the overbet
			// band instead.
			if (!(playerhand.RiverBetAmountInCents <= (double)playerhand.PotSizeAfterTurnInCents * 0.85) && !(playerhand.RiverBetAmountInCents > (double)playerhand.PotSizeAfterTurnInCents * 1.05))
			{
				Interlocked.Increment(ref _value);
			}
		}
		public override string Header
		{
			get
			{
				return "XbI0.75";
			}
		}
		public override string SearchTerms
		{
			get
			{
				return "General";
			}
		}
		public override string UserStatname
		{
			get
			{
				return "Medium bet size, pot sized bet";
			}
		}
		public override StatCategories Category
		{
			get
			{
				return StatCategories.BetSize;
			}
		}
		public override string NumericalSortKey1
		{
			get
			{
				return "1103";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "How often does hero bet medium sized bets on the river";
			}
		}
		public override string MouseOverText
		{
			get
			{
				// Reports the full river-bet sample, the same number Denominator returns.
				return "Bet Count: " + _denominator.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// For example, 6 in-band bets out of 15 give 0.4, and with an empty sample the
				// result is decimal.MinValue, which avoids a division by zero.
				return ((_denominator > 0) ? (((decimal)_value * 1.0m) / (decimal)_denominator) : decimal.MinValue);
			}
		}
		public override object Denominator
		{
			get
			{
				return _denominator;
			}
		}
		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}
		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}
		public override object Clone()
		{
			return new StatRiverBetSizePotSizedBet();
		}
	}
}
