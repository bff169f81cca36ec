/*
 * Counts out-of-position spots in hands with a nonzero FirstThreeBetPositionType where the
 * opponent checked instead of continuation betting, and how often the player bet on the next
 * street. A flop check is judged by a bet on the turn, and a turn check by a bet on the river, so
 * each hand adds at most two opportunities. Value and Denominator turn the two counters into a
 * fraction and its sample size.
 */
namespace SelvoLio.HM3
{
	public class StatTotalBetAfterMissedCBet3BPotOOP : StatBase
	{
		private int StatTotalBetAfterMissedCBet3BPotOOPCount;
		private int StatTotalBetAfterMissedCBet3BPotOOPSuccesess;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Both tests below sit under this one check, so hands without the three-bet field set
			// are ignored entirely.
			if (playerhand.FirstThreeBetPositionType != 0)
			{
				if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotOOPCount);
					// Success for the flop spot is read from BetTurn, one street later, while the
					// in-position stat scores the same street.
					if (playerhand.BetTurn)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotOOPSuccesess);
					}
				}
				if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
				{
					System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotOOPCount);
					// With checks on flop and turn and a bet on the river only, the count rises by
					// 2 and successes by 1, so Value becomes 0.5.
					if (playerhand.BetRiver)
					{
						System.Threading.Interlocked.Increment(ref StatTotalBetAfterMissedCBet3BPotOOPSuccesess);
					}
				}
			}
		}

		public override string Header
		{
			get
			{
				return StringTable.Get(357004);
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
				return StringTable.Get(357086);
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
				return StringTable.Get(357160);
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
				return StatTotalBetAfterMissedCBet3BPotOOPCount > 0 ? (decimal)StatTotalBetAfterMissedCBet3BPotOOPSuccesess * new decimal(10, 0, 0, false, (byte)1) / (decimal)StatTotalBetAfterMissedCBet3BPotOOPCount : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return StatTotalBetAfterMissedCBet3BPotOOPCount;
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
			return new StatTotalBetAfterMissedCBet3BPotOOP();
		}
		public StatTotalBetAfterMissedCBet3BPotOOP()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
