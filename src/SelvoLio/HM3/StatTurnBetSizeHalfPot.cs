/*
 * Measures the share of the player's turn bets sized above 45% and up to 60% of
 * PotSizeAfterFlopInCents. Every turn bet raises the sample counter, only bets inside that band
 * raise the numerator, and Value divides the two.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnBetSizeHalfPot : StatBase
	{
		private int _denominator;

		private int _numerator;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Hands without a turn bet are ignored entirely, so the sample is turn bets only.
			if (playerhand.BetTurn)
			{
				Interlocked.Increment(ref this._denominator);
				// The lower bound is exclusive and the upper bound inclusive, and the comparison
				// runs in floating point. With a pot of 1000 cents, a bet of 450 is not counted,
				// while 451 through 600 are counted and 601 is not.
				if (playerhand.TurnBetAmountInCents > playerhand.PotSizeAfterFlopInCents * 0.45 && playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents * 0.6)
				{
					Interlocked.Increment(ref this._numerator);
				}
			}
		}

		public StatTurnBetSizeHalfPot()
		{
		}

		public override string Header
		{
			get
			{
				return Localization.GetUIString(1946);
			}
		}

		public override string SearchTerms
		{
			get
			{
				return Localization.GetUIString(1708);
			}
		}

		public override string UserStatname
		{
			get
			{
				return Localization.GetUIString(1947);
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.BetSize;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return Localization.GetUIString(1262);
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return Localization.GetUIString(1948);
			}
		}

		public override string MouseOverText
		{
			get
			{
				// The tooltip shows only the number of turn bets, not how many fell inside the
				// band.
				return string.Concat(Localization.GetUIString(1711), this._denominator);
			}
		}

		public override object Value
		{
			get
			{
				// If no turn bets were processed, decimal.MinValue is returned instead of dividing
				// by zero.
				if (this._denominator <= 0)
				{
					return decimal.MinValue;
				}
				// The factor is decimal 1.0, so 3 in-band bets out of 12 turn bets gives 0.25.
				return (decimal)this._numerator * new decimal(10, 0, 0, false, 1) / (decimal)this._denominator;
			}
		}

		public override object Denominator
		{
			get
			{
				return this._denominator;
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
			// The clone begins with both counters at zero.
			return new StatTurnBetSizeHalfPot();
		}
	}
}
