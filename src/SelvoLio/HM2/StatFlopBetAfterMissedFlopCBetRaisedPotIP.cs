/*
 * Counts flop bets in hands where the opponent checked the flop continuation bet, the player is in
 * position and no first threebet position is recorded. It is the same calculation as the
 * threebet-pot variant with the threebet condition inverted, so the two split the qualifying hands
 * between them.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBetAfterMissedFlopCBetRaisedPotIP : StatBase
	{
		private int m_HandsCBet;

		private int m_Fold;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Requiring NoPositionType limits this stat to pots where no threebet position was
			// recorded; every other qualifying hand goes to the threebet variant.
			if (playerhand.SawFlop && playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition && playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
			{
				Interlocked.Increment(ref m_HandsCBet);
				if (playerhand.BetFlop)
				{
					// Here m_Fold counts flop bets, so m_Fold / m_HandsCBet is the betting
					// frequency.
					Interlocked.Increment(ref m_Fold);
				}
			}
		}

		public override string Header => "Flop Bet Missed: IP ";

		public override string SearchTerms => "Bet Flop Missed Fold";

		public override string UserStatname => "BetFMiIP";

		public override StatCategories Category => StatCategories.vsMissedCbet;

		public override string NumericalSortKey1 => "0022";

		public override string HeaderMouseOverText => "How often does the player bet the flop again after having missed his flop cbet in a vs. raise watched?";

		public override string MouseOverText => "";

		public override object Value
		{
			get
			{
				if (m_HandsCBet <= 0)
				{
					// decimal.MinValue signals that no qualifying hand has been processed yet.
					return decimal.MinValue;
				}
				// For example, 5 bets across 20 qualifying hands gives 0.25.
				return (decimal)m_Fold * 1.0m / (decimal)m_HandsCBet;
			}
		}

		public override object Denominator => m_HandsCBet;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override object Clone()
		{
			// The clone carries no counts; it starts empty.
			return new StatFlopBetAfterMissedFlopCBetRaisedPotIP();
		}
	}
}
