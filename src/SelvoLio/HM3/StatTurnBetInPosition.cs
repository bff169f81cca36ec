/*
 * Measures the player's turn betting frequency when in position on the turn, as bets divided by
 * bets plus checks. Here _numerator counts bets and _denominator counts checks, so the true
 * denominator is their sum, in Value, Denominator and the tooltip's inputs.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnBetInPosition : StatBase
	{
		private int _denominator;

		private int _numerator;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.InPositionOnTurn)
			{
				// A bet raises only _numerator, and CheckTurn is then not consulted. A hand with
				// neither a bet nor a check returns without being counted.
				if (!playerhand.BetTurn)
				{
					if (!playerhand.CheckTurn)
					{
						return;
					}
					// _denominator holds checks only, not the total sample, because bets are never
					// added to it.
					Interlocked.Increment(ref this._denominator);
				}
				else
				{
					Interlocked.Increment(ref this._numerator);
				}
			}
		}

		public StatTurnBetInPosition()
		{
		}

		public override string Header
		{
			get
			{
				return Localization.GetUIString(1942);
			}
		}

		public override string SearchTerms
		{
			get
			{
				return Localization.GetUIString(1943);
			}
		}

		public override string UserStatname
		{
			get
			{
				return Localization.GetUIString(1944);
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Turn;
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
				return Localization.GetUIString(1945);
			}
		}

		public override string MouseOverText
		{
			get
			{
				// The tooltip shows the bet count and the check count from the _denominator field,
				// not the sum that Value divides by.
				return string.Concat(Localization.GetUIString(1711), this._numerator, Localization.GetUIString(1528), this._denominator);
			}
		}

		public override object Value
		{
			get
			{
				// Bets and checks are summed first; only when both are zero does this return
				// decimal.MinValue.
				if (this._numerator + this._denominator <= 0)
				{
					return decimal.MinValue;
				}
				// With 2 bets and 6 checks, this gives 2 × 1.0 / (2 + 6) = 0.25.
				return (decimal)this._numerator * new decimal(10, 0, 0, false, 1) / (decimal)(this._numerator + this._denominator);
			}
		}

		public override object Denominator
		{
			get
			{
				// Reports bets plus checks, matching the divisor Value uses, rather than the raw
				// _denominator field.
				return this._numerator + this._denominator;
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
			// The clone starts with zero bets and zero checks.
			return new StatTurnBetInPosition();
		}
	}
}
