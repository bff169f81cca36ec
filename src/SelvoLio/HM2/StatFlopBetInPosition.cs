/*
 * Computes how often a player bets rather than checks the flop, using only hands where the player
 * is in position on the flop. ProcessPlayerHand updates the two counters, and Value and
 * Denominator derive from their sum.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBetInPosition : StatBase
	{
		private int m_PosBet;

		private int m_PosCheck;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Out-of-position hands return before any counter changes, so they affect neither the
			// numerator nor the denominator.
			if (!playerhand.InPositionOnFlop)
			{
				return;
			}
			// A bet takes precedence over a check. A hand with neither flag set is not counted.
			if (playerhand.BetFlop)
			{
				Interlocked.Increment(ref m_PosBet);
			}
			else if (playerhand.CheckFlop)
			{
				Interlocked.Increment(ref m_PosCheck);
			}
		}

		public override string Header => "Flop Bet Inpos";

		public override string HeaderMouseOverText => "How often is a player betting on the flop when he has position?";

		public override string MouseOverText => "This stat shows how often the player was betting in the in position on the flop. Hands " + m_PosBet.ToString() + " Opportunities: " + m_PosCheck.ToString();

		public override object Value
		{
			get
			{
				if (m_PosBet + m_PosCheck <= 0)
				{
					return decimal.MinValue;
				}
				// With 4 bets and 4 checks in position this returns 4 / 8 = 0.5.
				return (decimal)m_PosBet * 1.0m / (decimal)(m_PosBet + m_PosCheck);
			}
		}

		/// <summary>
		/// Matches the divisor used in Value, so aggregation weights each player by their
		/// in-position bet-or-check hands.
		/// </summary>
		public override object Denominator => m_PosBet + m_PosCheck;

		public override StatCategories Category => StatCategories.Flop;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override string SearchTerms => "Flop Bet Inpos";

		public override object Clone()
		{
			return new StatFlopBetInPosition();
		}
	}
}
