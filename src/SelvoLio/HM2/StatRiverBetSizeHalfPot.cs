/*
 * Measures the share of river bets that fall in a half-pot size band relative to the pot after the
 * turn. Every river bet increments the denominator, and only bets within the band increment the
 * value. Value then reports the ratio.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetSizeHalfPot : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.BetRiver)
			{
				return;
			}
			// The sample counts every river bet, whatever its size, so Value is a share of all
			// river bets.
			Interlocked.Increment(ref _denominator);
			// A bet counts when it is above 45% and at most 60% of the pot after the turn. With a
			// 1000-cent pot, a 450-cent bet is excluded, 451 to 600 cents are counted, and 601
			// cents is excluded.
			if (!(playerhand.RiverBetAmountInCents <= (double)playerhand.PotSizeAfterTurnInCents * 0.45) && !(playerhand.RiverBetAmountInCents > (double)playerhand.PotSizeAfterTurnInCents * 0.6))
			{
				Interlocked.Increment(ref _value);
			}
		}
		public override string Header
		{
			get
			{
				return "XbI0.50";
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
				return "Small bet size, half pot";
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
				return "1102";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "How often does hero bet smaller sized bets on the river";
			}
		}
		public override string MouseOverText
		{
			get
			{
				// The bet count shown is the whole sample, not only the bets in the band.
				return "Bet Count: " + _denominator.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// For example, 4 in-band bets out of 10 river bets give 0.4, and with no river
				// bets the result is decimal.MinValue.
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
			return new StatRiverBetSizeHalfPot();
		}
	}
}
