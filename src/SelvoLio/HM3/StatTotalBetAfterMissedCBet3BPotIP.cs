/*
 * Measures how often the player bets after an opponent checks where a continuation bet was
 * possible, with the player in position. It counts across flop, turn and river in hands with a
 * nonzero FirstThreeBetPositionType. Each street is a separate opportunity, so one hand can add up
 * to three to the count. Value reports successes over opportunities, and Denominator exposes the
 * opportunity count for averaging.
 */
namespace SelvoLio.HM3
{
	public class StatTotalBetAfterMissedCBet3BPotIP : StatBase
	{
		private int StatTotalBetAfterMissedCBet3BPotIPCount;
		private int StatTotalBetAfterMissedCBet3BPotIPSuccesess;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A flop opportunity needs the player to have seen the flop, the opponent to have
			// checked instead of c-betting with the player in position, and the three-bet field to
			// be set. Betting the flop is the success.
			if (playerhand.SawFlop && playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotIPCount);
				if (playerhand.BetFlop)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotIPSuccesess);
				}
			}
			// The turn and river tests mirror the flop and are not else-if. A hand with checks on
			// flop and turn, where the player bets only the turn, adds 2 to the count and 1 to
			// successes.
			if (playerhand.SawTurn && playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotIPCount);
				if (playerhand.BetTurn)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotIPSuccesess);
				}
			}
			if (playerhand.SawRiver && playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition && playerhand.FirstThreeBetPositionType != 0)
			{
				System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotIPCount);
				if (playerhand.BetRiver)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotIPSuccesess);
				}
			}
		}

		public override string Header
		{
			get
			{
				return StringTable.Get(356678);
			}
		}
		public override string SearchTerms
		{
			get
			{
				return StringTable.Get(198834);
			}
		}
		public override string UserStatname
		{
			get
			{
				return StringTable.Get(356750);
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
				return StringTable.Get(199202);
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return StringTable.Get(356822);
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
				// The result is a fraction from 0 to 1, so the example above gives 1 / 2 = 0.5.
				// decimal.MinValue marks a stat with no opportunities.
				return StatTotalBetAfterMissedCBet3BPotIPCount > 0 ? (decimal)StatTotalBetAfterMissedCBet3BPotIPSuccesess * new decimal(10, 0, 0, false, (byte)1) / (decimal)StatTotalBetAfterMissedCBet3BPotIPCount : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return StatTotalBetAfterMissedCBet3BPotIPCount;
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
			return new StatTotalBetAfterMissedCBet3BPotIP();
		}
		public StatTotalBetAfterMissedCBet3BPotIP()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
