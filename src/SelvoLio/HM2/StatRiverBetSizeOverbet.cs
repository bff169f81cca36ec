/*
 * Measures the share of river bets larger than 105% of the pot after the turn. Each river bet
 * increments the denominator, and only overbets increment the value, so Value is the overbet
 * fraction of all river bets, or decimal.MinValue when there are none.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetSizeOverbet : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.BetRiver)
			{
				return;
			}
			// Counted before the size test, so every river bet is part of the sample.
			Interlocked.Increment(ref _denominator);
			// With a 1000-cent pot the threshold is 1050 cents: a 1050-cent bet is not an overbet,
			// and 1051 cents is. This threshold is the upper edge of the pot-sized band, so the
			// two bands do not overlap.
			if (!(playerhand.RiverBetAmountInCents <= (double)playerhand.PotSizeAfterTurnInCents * 1.05))
			{
				Interlocked.Increment(ref _value);
			}
		}
		public override string Header
		{
			get
			{
				return "XbI1.05+";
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
				return "Large bet size, overbet";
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
				return "1104";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "How often does hero bet larger sized bets on the river";
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "Bet Count: " + _denominator.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// For example, 1 overbet among 5 river bets gives 0.2.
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
			// Returns an instance with empty counters.
			return new StatRiverBetSizeOverbet();
		}
	}
}
