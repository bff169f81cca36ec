/*
 * Measures the call rate against flop continuation bets, restricted to hands where CheckFlop is
 * false. The OOP stat takes the hands where CheckFlop is true, so the two split every faced flop
 * continuation bet between them. ProcessPlayerHand bumps the counters atomically, and Value,
 * Denominator and MouseOverText read them.
 */
using System.Threading;
namespace SelvoLio.HM3
{
	public class StatCallFlopCBetIP : StatBase
	{
		private int totalopportunities;

		private int numberofhands;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Both conditions must pass before anything is counted: the bet was faced, and
			// CheckFlop is not set.
			if (!playerhand.FacingFlopContinuationBet || playerhand.CheckFlop)
			{
				return;
			}
			Interlocked.Increment(ref totalopportunities);
			if (!playerhand.CalledFlopContinuationBet)
			{
				return;
			}
			Interlocked.Increment(ref numberofhands);
		}

		public override string Header
		{
			get
			{
				return "C.IP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "callip";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Call Flop CBet IP %";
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
				return "2";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Flop Call CBet (in position)";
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
				// Example: 2 calls over 5 opportunities returns 0.4m, a 0 to 1 fraction even
				// though DataType says Percentage.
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
			return new StatCallFlopCBetIP();
		}
	}
}
