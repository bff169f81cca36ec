/*
 * Combines two samples into one turn-bet frequency where FirstThreeBetPositionType is nonzero. One
 * sample takes hands where OpponentCheckedTurnContinuationBetAndPlayerIsInPosition holds, the
 * other hands where OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition holds. Both
 * branches feed the same counters, so Value is a single ratio over their union.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnBetAfterMissedTurnCBet3BPotTotal : StatBase
	{
		private int _denominator;

		private int _numerator;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// The in-position turn condition is checked first. Because the second branch is an
			// else-if, a hand that satisfies both conditions is counted only once.
			if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				Interlocked.Increment(ref _denominator);
				if (playerhand.BetTurn)
				{
					Interlocked.Increment(ref _numerator);
				}
			}
			else if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				// This branch uses the same counters as the first one, so the two samples cannot
				// be told apart afterwards. For example, 3 bets in 4 hands from the first branch
				// and 1 bet in 4 hands from the second give 4 bets in 8 hands.
				Interlocked.Increment(ref this._denominator);
				if (playerhand.BetTurn)
				{
					Interlocked.Increment(ref this._numerator);
				}
			}
		}

		public StatTurnBetAfterMissedTurnCBet3BPotTotal()
		{
		}

		public override string Header
		{
			get
			{
				return Localization.GetUIString(1936);
			}
		}

		public override string SearchTerms
		{
			get
			{
				return Localization.GetUIString(1283);
			}
		}

		public override string UserStatname
		{
			get
			{
				return Localization.GetUIString(1937);
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsMissedCbet;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return Localization.GetUIString(1400);
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return Localization.GetUIString(1938);
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "";
			}
		}

		public override object Value
		{
			get
			{
				// With neither branch ever taken, the denominator stays at zero and
				// decimal.MinValue is returned.
				if (this._denominator <= 0)
				{
					return decimal.MinValue;
				}
				// The multiplier is decimal 1.0, so the example above yields 4 / 8 = 0.5.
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
			// The clone starts with zeroed counters and keeps none of the combined counts.
			return new StatTurnBetAfterMissedTurnCBet3BPotTotal();
		}
	}
}
