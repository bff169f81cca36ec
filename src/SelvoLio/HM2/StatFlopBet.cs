/*
 * Tallies the player's flop bets and flop checks, then reports bets as a share of both, averaged
 * across players. ProcessPlayerHand fills the two counters, and Value, Denominator and
 * MouseOverText read them.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBet : StatBase
	{
		private int m_BetFlop;

		private int m_CheckFlop;

		/// <summary>
		/// A hand flagged as a bet counts only as a bet, even if CheckFlop is also set. A hand with
		/// neither flag leaves both counters unchanged.
		/// </summary>
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.BetFlop)
			{
				// Interlocked makes each increment atomic, so concurrent calls to
				// ProcessPlayerHand do not lose counts.
				Interlocked.Increment(ref m_BetFlop);
			}
			else if (playerhand.CheckFlop)
			{
				Interlocked.Increment(ref m_CheckFlop);
			}
		}

		public override string Header => "Bet Flop";

		public override string SearchTerms => "Bet Flop";

		public override string UserStatname => "BetF";

		public override StatCategories Category => StatCategories.Flop;

		public override string NumericalSortKey1 => "0014";

		public override string HeaderMouseOverText => "How often is a player betting on the flop aggressively or passively? This is the main postflop stat to categorize a players playstyle";

		public override string MouseOverText => "This stat shows how many times the player was betting on the flop. Hands " + m_BetFlop.ToString() + " Opportunities: " + m_CheckFlop.ToString();

		public override object Value
		{
			get
			{
				if (m_BetFlop + m_CheckFlop <= 0)
				{
					// decimal.MinValue is returned as a "no data" marker until at least one bet or
					// check has been seen, which also avoids dividing by zero.
					return decimal.MinValue;
				}
				// With 3 bets and 7 checks this gives 3 / 10 = 0.3.
				return (decimal)m_BetFlop * 1.0m / (decimal)(m_BetFlop + m_CheckFlop);
			}
		}

		public override object Denominator => m_BetFlop + m_CheckFlop;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override object Clone()
		{
			// Returns a new instance with zeroed counters, not a copy of the current tallies.
			return new StatFlopBet();
		}
	}
}
