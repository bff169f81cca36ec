/*
 * Of the hands where the player bet the flop, measures the share of bets larger than 105% of the
 * pot after preflop. Each flop bet raises the denominator, and only oversized bets raise the
 * numerator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBetSizeOverbet : StatBase
	{
		private int m_Denominator;

		private int m_Numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a flop bet are ignored entirely.
			if (!playerhand.BetFlop)
			{
				return;
			}
			Interlocked.Increment(ref m_Denominator);
			// A bet counts only when strictly above 105% of the preflop pot. With a 2000-cent pot,
			// 2100 is excluded and 2101 is included. This threshold is the same upper bound used
			// by StatFlopBetSizePotSizedBet, so the two bands do not overlap.
			if (!(playerhand.FlopBetAmountInCents <= (double)playerhand.PotSizeAfterPreflopInCents * 1.05))
			{
				Interlocked.Increment(ref m_Numerator);
			}
		}

		public override string Header => "BetSize 100+%P";

		public override string SearchTerms => "BetSize Overbet";

		public override string UserStatname => "BSzT100+";

		public override StatCategories Category => StatCategories.BetSize;

		public override string NumericalSortKey1 => "0029";

		public override string HeaderMouseOverText => "How often is the player overbetting the flop?";

		public override string MouseOverText => "This stat shows how often the player was betting the flop and how often he bet an overbet. Hands " + m_Denominator.ToString();

		public override object Value
		{
			get
			{
				if (m_Denominator <= 0)
				{
					// decimal.MinValue stands for "no flop bets yet".
					return decimal.MinValue;
				}
				// For example, 1 overbet in 10 flop bets yields 0.1.
				return (decimal)m_Numerator * 1.0m / (decimal)m_Denominator;
			}
		}

		public override object Denominator => m_Denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override object Clone()
		{
			return new StatFlopBetSizeOverbet();
		}
	}
}
