/*
 * Combines the in-position and out-of-position missed continuation bet spots of three-bet hands
 * into one total. In position, a check on flop, turn or river is followed by a test for a bet on
 * that same street. Out of position, a check on flop or turn is judged by a bet on the next
 * street. Each test stands alone, so a single hand can add up to five opportunities, and the
 * counters feed Value as a fraction and Denominator as the sample size.
 */
namespace SelvoLio.HM3
{
	public class StatTotalBetAfterMissedCBet3BPotTOT : StatBase
	{
		private int StatTotalBetAfterMissedCBet3BPotTOTCount;
		private int StatTotalBetAfterMissedCBet3BPotTOTSuccesess;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// All five tests require a nonzero FirstThreeBetPositionType.
			if (playerhand.FirstThreeBetPositionType != 0)
			{
				// These in-position tests use only the opponent-checked flags, without the
				// SawFlop, SawTurn and SawRiver tests of the in-position stat.
				if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTCount);
					if (playerhand.BetFlop)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTSuccesess);
					}
				}
				if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTCount);
					if (playerhand.BetTurn)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTSuccesess);
					}
				}
				if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTCount);
					if (playerhand.BetRiver)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTSuccesess);
					}
				}
				// Out-of-position spots are scored one street later, so a flop check counts as a
				// success if the player bet the turn.
				if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTCount);
					if (playerhand.BetTurn)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTSuccesess);
					}
				}
				if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTCount);
					if (playerhand.BetRiver)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotTOTSuccesess);
					}
				}
			}
		}

		public override string Header
		{
			get
			{
				return StringTable.Get(357358);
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
				return StringTable.Get(357424);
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
				return StringTable.Get(357490);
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
				// An in-position flop check with a flop bet and an out-of-position turn check with
				// no river bet give 1 success in 2, so 0.5. With no spots at all it returns
				// decimal.MinValue.
				return StatTotalBetAfterMissedCBet3BPotTOTCount > 0 ? (decimal)StatTotalBetAfterMissedCBet3BPotTOTSuccesess * new decimal(10, 0, 0, false, (byte)1) / (decimal)StatTotalBetAfterMissedCBet3BPotTOTCount : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return StatTotalBetAfterMissedCBet3BPotTOTCount;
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
			// Returns a fresh zeroed instance and not a copy of the totals.
			return new StatTotalBetAfterMissedCBet3BPotTOT();
		}
		public StatTotalBetAfterMissedCBet3BPotTOT()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
