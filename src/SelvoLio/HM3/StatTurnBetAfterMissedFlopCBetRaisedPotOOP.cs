/*
 * Measures how often the player bets the turn in hands where the player saw the flop,
 * OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition holds and FirstThreeBetPositionType
 * is exactly zero. ProcessPlayerHand updates the two counters per hand, and Value turns them into
 * a ratio.
 */
using System.Threading;

namespace SelvoLio.HM3
{
	public class StatTurnBetAfterMissedFlopCBetRaisedPotOOP : StatBase
	{
		private int _denominator;

		private int _numerator;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// The test on FirstThreeBetPositionType is the reverse of the one in
			// StatTurnBetAfterMissedFlopCBet3BPotOOP. A hand that passes the other two checks is
			// therefore counted by exactly one of the two stats.
			if (playerhand.SawFlop && playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreeBetPositionType == 0)
			{
				// Increments are atomic, so concurrent ProcessPlayerHand calls do not lose counts.
				// Only hands already counted here can raise the numerator.
				Interlocked.Increment(ref _denominator);
				if (playerhand.BetTurn)
				{
					Interlocked.Increment(ref _numerator);
				}
			}
		}

		public StatTurnBetAfterMissedFlopCBetRaisedPotOOP()
		{
		}

		public override string Header
		{
			get
			{
				return Localization.GetUIString(1930);
			}
		}

		public override string SearchTerms
		{
			get
			{
				return Localization.GetUIString(1251);
			}
		}

		public override string UserStatname
		{
			get
			{
				return Localization.GetUIString(1931);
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
				return Localization.GetUIString(1932);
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
				// An empty sample yields decimal.MinValue rather than a division by zero.
				if (this._denominator <= 0)
				{
					return decimal.MinValue;
				}
				// Multiplying by 1.0 (10 at scale 1) leaves a fraction of hands: 1 bet in 5 hands
				// gives 0.2.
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
			// Clone returns a fresh instance with zeroed counters, not a copy of the current
			// counts.
			return new StatTurnBetAfterMissedFlopCBetRaisedPotOOP();
		}
	}
}
