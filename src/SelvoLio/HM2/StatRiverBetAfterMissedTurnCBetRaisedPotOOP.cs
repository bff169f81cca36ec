/*
 * Measures how often the player bets the river after the opponent checked a turn continuation bet
 * with the player out of position, keeping only hands where FirstThreebetPositionType is
 * NoPositionType. ProcessPlayerHand increments a qualifying counter and a bet counter, and Value
 * reports their ratio as a percentage.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetAfterMissedTurnCBetRaisedPotOOP : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// The filter is the same as in the three-bet-pot OOP stat except for the comparison:
			// here a recorded first three-bet position excludes the hand.
			if (!playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition || playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
			{
				return;
			}
			// Incremented atomically so concurrent hand processing loses no counts.
			Interlocked.Increment(ref _denominator);
			if (!playerhand.BetRiver)
			{
				return;
			}
			Interlocked.Increment(ref _value);
		}
		public override string Header
		{
			get
			{
				return "XCbetT3R OOP";
			}
		}
		public override string SearchTerms
		{
			get
			{
				return "General";
			}
		}
		public override string UserStatname
		{
			get
			{
				return "River bet after missed turn c-bet, 3Bet pot, OOP";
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
				return "001";
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return "How often does hero bet when out of position after missing his 3Bet pot turn c-bet";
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
				// For example, 5 bets over 20 qualifying hands gives 0.25, and with no qualifying
				// hands the result is decimal.MinValue.
				return ((_denominator > 0) ? (((decimal)_value * 1.0m) / (decimal)_denominator) : decimal.MinValue);
			}
		}
		public override object Denominator
		{
			get
			{
				return _denominator;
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
			// Counters are not copied, so the clone starts empty.
			return new StatRiverBetAfterMissedTurnCBetRaisedPotOOP();
		}
	}
}
