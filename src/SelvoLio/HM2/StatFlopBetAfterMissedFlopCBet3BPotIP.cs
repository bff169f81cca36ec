/*
 * Measures how often the player bets the flop after the opponent checked the flop continuation
 * bet, with the player in position and a first threebet position recorded. ProcessPlayerHand
 * updates both counters, and Value divides one by the other.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBetAfterMissedFlopCBet3BPotIP : StatBase
	{
		private int m_HandsCBet;

		private int m_Fold;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// All three conditions must hold. The threebet test is the negation of the one in
			// StatFlopBetAfterMissedFlopCBetRaisedPotIP, so a hand passing the first two checks
			// lands in exactly one of those two stats.
			if (playerhand.SawFlop && playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
			{
				Interlocked.Increment(ref m_HandsCBet);
				if (playerhand.BetFlop)
				{
					// m_Fold is raised only when the player bets the flop inside a qualifying
					// hand, so it never exceeds m_HandsCBet.
					Interlocked.Increment(ref m_Fold);
				}
			}
		}

		public override string Header => "Flop Bet Missed:Hero is 3B. IP ";

		public override string SearchTerms => "Bet Flop Missed Fold";

		public override string UserStatname => "BetFMiIsrP";

		public override StatCategories Category => StatCategories.vsMissedCbet;

		public override string NumericalSortKey1 => "0022";

		public override string HeaderMouseOverText => "How often does the player bet the flop again after having missed his flop cbet in a raised watched?";

		public override string MouseOverText => "";

		public override object Value
		{
			get
			{
				if (m_HandsCBet <= 0)
				{
					// With no qualifying hand, the decimal.MinValue marker is returned instead of
					// dividing by zero.
					return decimal.MinValue;
				}
				// For example, 2 flop bets in 8 qualifying hands yields 2 / 8 = 0.25.
				return (decimal)m_Fold * 1.0m / (decimal)m_HandsCBet;
			}
		}

		public override object Denominator => m_HandsCBet;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override object Clone()
		{
			// Returns a fresh instance whose counters start at zero.
			return new StatFlopBetAfterMissedFlopCBet3BPotIP();
		}
	}
}
