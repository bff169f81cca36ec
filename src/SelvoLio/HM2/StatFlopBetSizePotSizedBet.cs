/*
 * Of the hands where the player bet the flop, measures the share of bets sized above 85% and up to
 * 105% of the pot after preflop. Each flop bet raises the denominator, and bets inside that band
 * raise the numerator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBetSizePotSizedBet : StatBase
	{
		private int m_Denominator;

		private int m_Numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Only hands with a flop bet reach the counters.
			if (!playerhand.BetFlop)
			{
				return;
			}
			Interlocked.Increment(ref m_Denominator);
			// The band is open at 85% and closed at 105%. With a 1000-cent pot, 851 through 1050
			// count, while 850 and 1051 do not. The closed upper edge meets the overbet stat's
			// open lower edge, so no bet is counted by both.
			if (!(playerhand.FlopBetAmountInCents <= (double)playerhand.PotSizeAfterPreflopInCents * 0.85) && !(playerhand.FlopBetAmountInCents > (double)playerhand.PotSizeAfterPreflopInCents * 1.05))
			{
				Interlocked.Increment(ref m_Numerator);
			}
		}

		public override string Header => "BetSize 85-105%P";

		public override string SearchTerms => "BetSize Potsized";

		public override string UserStatname => "BSzT85-105";

		public override StatCategories Category => StatCategories.BetSize;

		public override string NumericalSortKey1 => "0024";

		public override string HeaderMouseOverText => "How often is the player betting potsized or slightly overpotsized when betting the flop?";

		public override string MouseOverText => "This stat shows how often the player was betting the flop and how often he bet potsize or slightly overbet. Hands " + m_Denominator.ToString();

		public override object Value
		{
			get
			{
				if (m_Denominator <= 0)
				{
					// The decimal.MinValue marker is returned when no flop bet has been recorded.
					return decimal.MinValue;
				}
				// For example, 6 pot-sized bets out of 15 flop bets gives 0.4.
				return (decimal)m_Numerator * 1.0m / (decimal)m_Denominator;
			}
		}

		public override object Denominator => m_Denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override object Clone()
		{
			// Produces an empty instance rather than duplicating the counts.
			return new StatFlopBetSizePotSizedBet();
		}
	}
}
