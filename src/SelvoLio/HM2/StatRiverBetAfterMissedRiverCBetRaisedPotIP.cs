/*
 * Measures how often the player bets the river, among hands where the opponent checked a river
 * continuation bet while the player was in position and no first three-bet position is recorded.
 * ProcessPlayerHand filters each hand into two shared counters, and Value turns them into a ratio.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2
{
	public class StatRiverBetAfterMissedRiverCBetRaisedPotIP : StatBase
	{
		private int _denominator;
		private int _value;
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand qualifies only if the in-position flag is set and FirstThreebetPositionType
			// equals NoPositionType.
			if (!playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition || playerhand.FirstThreebetPositionType != (short)PositionType.NoPositionType)
			{
				return;
			}
			// Interlocked keeps the counts exact when ProcessPlayerHand runs on several threads at
			// once.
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
				return "XCbetR3-R";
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
				return "River bet after missed river c-bet, raised pot, IP";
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
				return "How often does hero bet when in position after missing his raised pot river c-bet";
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
				// For example, 3 river bets in 12 qualifying hands gives 0.25, and zero qualifying
				// hands gives decimal.MinValue instead of a division by zero.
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
			// Returns a fresh instance with zeroed counters, so no accumulated counts carry over.
			return new StatRiverBetAfterMissedRiverCBetRaisedPotIP();
		}
	}
}
