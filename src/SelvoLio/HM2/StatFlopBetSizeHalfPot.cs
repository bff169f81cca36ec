/*
 * Of the hands where the player bet the flop, measures the share of bets sized between 45% and 60%
 * of the pot after preflop. Each flop bet raises the denominator, and only bets in that band raise
 * the numerator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFlopBetSizeHalfPot : StatBase
	{
		private int m_Denominator;

		private int m_Numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Hands without a flop bet return early, so the denominator counts flop bets, not all
			// hands.
			if (!playerhand.BetFlop)
			{
				return;
			}
			Interlocked.Increment(ref m_Denominator);
			// The two negated comparisons accept bets strictly above 45% and at most 60% of the
			// preflop pot. With a 1000-cent pot, 451 and 600 count, while 450 and 601 do not.
			if (!(playerhand.FlopBetAmountInCents <= (double)playerhand.PotSizeAfterPreflopInCents * 0.45) && !(playerhand.FlopBetAmountInCents > (double)playerhand.PotSizeAfterPreflopInCents * 0.6))
			{
				Interlocked.Increment(ref m_Numerator);
			}
		}

		public override string Header => "BetSize 1/2P";

		public override string SearchTerms => "BetSize 1/2 Pot";

		public override string UserStatname => "BSzT45";

		public override StatCategories Category => StatCategories.BetSize;

		public override string NumericalSortKey1 => "0024";

		public override string HeaderMouseOverText => "How often is the player betting half pot on the flop when betting?";

		public override string MouseOverText => "This stat shows how often the player was betting the flop and how often he bet 45-60% of the pot. Hands " + m_Denominator.ToString();

		public override object Value
		{
			get
			{
				if (m_Denominator <= 0)
				{
					// Returns the decimal.MinValue marker until the first flop bet has been seen.
					return decimal.MinValue;
				}
				// The numerator never exceeds the denominator, so the result lies between 0 and 1,
				// for example 3 / 12 = 0.25.
				return (decimal)m_Numerator * 1.0m / (decimal)m_Denominator;
			}
		}

		public override object Denominator => m_Denominator;

		public override StatAggregators Aggregator => StatAggregators.Average;

		public override StatDataTypes DataType => StatDataTypes.Percentage;

		public override object Clone()
		{
			return new StatFlopBetSizeHalfPot();
		}
	}
}
