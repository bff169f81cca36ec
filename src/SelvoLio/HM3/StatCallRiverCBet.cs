/*
 * Measures how often a player calls a river continuation bet they face. ProcessPlayerHand counts
 * facing the bet as an opportunity and calling it as a hit, using atomic increments so one
 * instance can be fed from several threads. Value, Denominator and MouseOverText read the totals.
 */
using System.Threading;
namespace SelvoLio.HM3
{
	public class StatCallRiverCBet : StatBase
	{
		private int totalopportunities;

		private int numberofhands;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (!playerhand.FacingRiverContinuationBet)
			{
				return;
			}
			Interlocked.Increment(ref totalopportunities);
			// A call is only checked once the bet was faced, so a call flag on a hand that faced
			// no bet is never counted.
			if (!playerhand.CalledRiverContinuationBet)
			{
				return;
			}
			Interlocked.Increment(ref numberofhands);
		}

		public override string Header
		{
			get
			{
				return "Call RCB";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "call_rcb";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Call River CBet %";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "6";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Defends against River Continuation Bet";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Hands: " + totalopportunities.ToString() + " Triggered " + numberofhands.ToString();
			}
		}

		public override object Value
		{
			get
			{
				if (totalopportunities <= 0)
				{
					return decimal.MinValue;
				}
				// 5 calls over 20 opportunities gives 0.25m, and 1.0m keeps the division in
				// decimal.
				return numberofhands * 1.0m / (decimal)totalopportunities;
			}
		}

		public override object Denominator
		{
			get
			{
				return totalopportunities;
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
			return new StatCallRiverCBet();
		}
	}
}
