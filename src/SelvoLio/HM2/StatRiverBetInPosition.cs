/*
 * Measures how often the player bets when in position on the river. Bets and checks go into
 * separate counters, and Value and Denominator both use their sum, so only hands where the player
 * bet or checked count toward the total.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetInPosition : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands where the player is not in position on the river are ignored.
			if (!playerhand.InPositionOnRiver)
			{
				return;
			}
			if (!playerhand.BetRiver)
			{
				// An in-position hand that neither bets nor checks the river changes neither
				// counter.
				if (!playerhand.CheckRiver)
				{
					return;
				}
				// Despite its name, _denominator holds only the check count here, and _value holds
				// the bets.
				Interlocked.Increment(ref _denominator);
			}
			else
			{
				Interlocked.Increment(ref _value);
			}
		}
		public override string Header
		{
			get
			{
				return "XbetIP";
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
				return "Bet in position on river";
			}
		}
		public override StatCategories Category
		{
			get
			{
				return StatCategories.River;
			}
		}
		public override string NumericalSortKey1
		{
			get
			{
				return "001";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "How often does hero bet in position on the river";
			}
		}
		public override string MouseOverText
		{
			get
			{
				// The mouse-over shows both raw counts behind the ratio.
				return "Bet Count: " + _value.ToString() + ", NoBet Count: " + _denominator.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// For example, 3 bets and 9 checks give 3 / 12 = 0.25, and with neither the result
				// is decimal.MinValue.
				return ((_value + _denominator > 0) ? (((decimal)_value * 1.0m) / (decimal)(_value + _denominator)) : decimal.MinValue);
			}
		}
		public override object Denominator
		{
			get
			{
				// The total sample is bets plus checks, which matches the divisor in Value.
				return _value + _denominator;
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
			return new StatRiverBetInPosition();
		}
	}
}
