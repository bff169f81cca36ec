/*
 * Measures how often the player bets the river, among hands where the opponent checked a turn
 * continuation bet while the player was out of position and a first three-bet position is
 * recorded. Each call to ProcessPlayerHand may raise the shared qualifying and bet counters, and
 * Value divides one by the other.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetAfterMissedTurnCBet3BPotOOP : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// This is the opposite three-bet filter from the raised-pot variant: hands whose
			// FirstThreebetPositionType is NoPositionType are skipped.
			if (!playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition || playerhand.FirstThreebetPositionType == (short)PositionType.NoPositionType)
			{
				return;
			}
			// The qualifying count rises before the river bet is checked, so hands without a bet
			// still lower the ratio.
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
				return "XCbetT3-R OOP";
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
				// For example, 2 bets over 8 qualifying hands gives 0.25, and an empty sample
				// returns decimal.MinValue.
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
			// The new instance starts at zero counts.
			return new StatRiverBetAfterMissedTurnCBet3BPotOOP();
		}
	}
}
