/*
 * Measures how often the player bets the turn in hands where SawFlop and
 * OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition hold and FirstThreeBetPositionType is
 * nonzero. ProcessPlayerHand raises two counters once per hand, Value divides them, and the other
 * properties return localized labels and fixed classification values.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnBetAfterMissedFlopCBet3BPotOOP : StatBase
	{
		private int _denominator;

		private int _numerator;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand enters the sample only if all three conditions hold; a hand failing any of
			// them leaves both counters unchanged.
			if (playerhand.SawFlop && playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				// Interlocked keeps each increment atomic if hands are processed on several
				// threads. The numerator is raised only inside this block, so it never exceeds the
				// denominator.
				Interlocked.Increment(ref _denominator);
				if (playerhand.BetTurn)
				{
					Interlocked.Increment(ref _numerator);
				}
			}
		}

		public StatTurnBetAfterMissedFlopCBet3BPotOOP()
		{
		}

		public override string Header
		{
			get
			{
				return Localization.GetUIString(1927);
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
				return Localization.GetUIString(1928);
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
				return Localization.GetUIString(1929);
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
				// With no qualifying hands, decimal.MinValue is returned instead of dividing by
				// zero.
				if (this._denominator <= 0)
				{
					return decimal.MinValue;
				}
				// The decimal built here is 1.0 (10 at scale 1), so the result is a plain
				// fraction: 3 turn bets in 4 qualifying hands gives 0.75.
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
			// The new instance starts with both counters at zero; the counts are not carried over.
			return new StatTurnBetAfterMissedFlopCBet3BPotOOP();
		}
	}
}
