/*
 * Measures how often the player bets the turn in hands where
 * OpponentCheckedTurnContinuationBetAndPlayerIsInPosition holds and FirstThreeBetPositionType is
 * nonzero. Each processed hand can raise a sample counter and a bet counter, and Value reports
 * their ratio.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnBetAfterMissedTurnCBet3BPotIP : StatBase
	{
		private int _denominator;

		private int _numerator;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Unlike the flop-based stats, this condition does not test SawFlop. Only the two
			// properties shown decide whether a hand is counted.
			if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				// The hand joins the sample whether or not the player bet. Atomic increments keep
				// the counts correct if hands are processed in parallel.
				Interlocked.Increment(ref _denominator);
				if (playerhand.BetTurn)
				{
					Interlocked.Increment(ref _numerator);
				}
			}
		}

		public StatTurnBetAfterMissedTurnCBet3BPotIP()
		{
		}

		public override string Header
		{
			get
			{
				return Localization.GetUIString(1933);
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
				return Localization.GetUIString(1934);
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
				return Localization.GetUIString(1935);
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
				// A zero denominator returns decimal.MinValue instead of dividing.
				if (this._denominator <= 0)
				{
					return decimal.MinValue;
				}
				// The factor is decimal 1.0, so the result is a fraction: 2 bets in 8 hands gives
				// 0.25.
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
			// The clone starts with both counters at zero.
			return new StatTurnBetAfterMissedTurnCBet3BPotIP();
		}
	}
}
