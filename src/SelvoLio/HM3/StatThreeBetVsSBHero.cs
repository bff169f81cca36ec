/*
 * Tallies chances to three-bet against a small-blind first raiser who matches the current player
 * entry, and the times the player did three-bet. Hands where stack sizes ruled out a first raise
 * are left out. ProcessPlayerHand fills the two counters. Value turns them into a ratio,
 * Denominator exposes the chance count and MouseOverText shows both numbers.
 */
namespace SelvoLio.HM3
{
	public class StatThreeBetVsSBHero : StatBase
	{
		private int StatThreeBetVsSBHeroCount;
		private int StatThreeBetVsSBHeroSuccesess;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Conditions are tested left to right, so here the key string is built before the
			// position check. A hand flagged NoFlopFirstRaisePossibleDueToStackSizes never counts.
			if (playerhand.CouldThreeBet && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes && PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + StringTable.Get(230566) + playerhand.PokerSite.ToString()) && playerhand.FirstRaiserPositionType == PositionType.SmallBlind)
			{
				System.Threading.Interlocked.Increment(ref StatThreeBetVsSBHeroCount);
				if (playerhand.DidThreeBet)
				{
					// Successes are counted only inside the chance branch, so they can never
					// exceed the count.
					System.Threading.Interlocked.Increment(ref StatThreeBetVsSBHeroSuccesess);
				}
			}
		}

		public override string Header
		{
			get
			{
				return StringTable.Get(356422);
			}
		}
		public override string SearchTerms
		{
			get
			{
				return StringTable.Get(355196);
			}
		}
		public override string UserStatname
		{
			get
			{
				return StringTable.Get(356456);
			}
		}
		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsHero;
			}
		}
		public override string NumericalSortKey1
		{
			get
			{
				return StringTable.Get(355448);
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return StringTable.Get(356490);
			}
		}
		public override string MouseOverText
		{
			get
			{
				return StringTable.Get(356558) + StatThreeBetVsSBHeroCount.ToString() + StringTable.Get(356618) + StatThreeBetVsSBHeroSuccesess.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// The ratio works as in the other stats: 1 three-bet in 4 chances gives 0.25, and
				// a zero count yields decimal.MinValue.
				return StatThreeBetVsSBHeroCount > 0 ? (decimal)StatThreeBetVsSBHeroSuccesess * new decimal(10, 0, 0, false, (byte)1) / (decimal)StatThreeBetVsSBHeroCount : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return StatThreeBetVsSBHeroCount;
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
			// This is a new, zeroed instance, and the counters are not copied.
			return new StatThreeBetVsSBHero();
		}
		public StatThreeBetVsSBHero()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
