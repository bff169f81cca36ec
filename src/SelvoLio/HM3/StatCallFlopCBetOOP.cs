/*
 * Computes the flop continuation bet call rate for hands where CheckFlop is true, which is the
 * reverse of the IP stat's filter. Each qualifying hand raises the opportunity counter, and a call
 * also raises the hit counter. Value divides the hit count by the opportunity count.
 */
using System.Threading;
namespace SelvoLio.HM3
{
	public class StatCallFlopCBetOOP : StatBase
	{
		private int totalopportunities;

		private int numberofhands;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Unlike the IP stat, a hand without CheckFlop set is skipped here, so no faced bet is
			// counted by both stats.
			if (!playerhand.FacingFlopContinuationBet || !playerhand.CheckFlop)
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
				return "C.OOP";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "callop";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Call Flop CBet OOP %";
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
				return "3";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Flop Call CBet (Out of Position)";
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
					// decimal.MinValue marks the no-data case, since with zero opportunities the
					// ratio would divide by zero.
					return decimal.MinValue;
				}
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
			// Returns a fresh instance with zeroed counters, so accumulated counts are not copied.
			return new StatCallFlopCBetOOP();
		}
	}
}
