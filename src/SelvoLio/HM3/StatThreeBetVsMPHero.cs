/*
 * Counts how often the player had a chance to three-bet against a middle-position first raiser who
 * matches the current player entry, and how often the player took that chance. ProcessPlayerHand
 * is the only code that writes the two counters. Value, Denominator and MouseOverText read those
 * counters to give a ratio, its sample size and a tooltip. Clone returns a new instance with both
 * counters at zero rather than a copy.
 */
namespace SelvoLio.HM3
{
	public class StatThreeBetVsMPHero : StatBase
	{
		private int StatThreeBetVsMPHeroCount;
		private int StatThreeBetVsMPHeroSuccesess;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// The key passed to Contains joins the first raiser's name and the site name with a
			// table string. It is built only when the two earlier tests pass, because && stops at
			// the first false.
			if (playerhand.CouldThreeBet && playerhand.FirstRaiserPositionType == PositionType.MiddlePosition && PokerManager.Instance.CurrentPlayer.Contains(playerhand.FirstRaiserPlayerName + StringTable.Get(230566) + playerhand.PokerSite.ToString()))
			{
				// Interlocked keeps increments from concurrent ProcessPlayerHand calls from being
				// lost.
				System.Threading.Interlocked.Increment(ref StatThreeBetVsMPHeroCount);
				if (playerhand.DidThreeBet)
				{
					System.Threading.Interlocked.Increment(ref StatThreeBetVsMPHeroSuccesess);
				}
			}
		}

		public override string Header
		{
			get
			{
				return StringTable.Get(356166);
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
				return StringTable.Get(356200);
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
				return StringTable.Get(356234);
			}
		}
		public override string MouseOverText
		{
			get
			{
				return StringTable.Get(356302) + StatThreeBetVsMPHeroCount.ToString() + StringTable.Get(356362) + StatThreeBetVsMPHeroSuccesess.ToString();
			}
		}
		public override object Value
		{
			get
			{
				// The decimal constructor gives 10 scaled by one digit, that is 1.0, so the result
				// is a fraction and not a percent: 3 three-bets in 12 chances gives 0.25. With no
				// chances it returns decimal.MinValue instead of dividing by zero.
				return StatThreeBetVsMPHeroCount > 0 ? (decimal)StatThreeBetVsMPHeroSuccesess * new decimal(10, 0, 0, false, (byte)1) / (decimal)StatThreeBetVsMPHeroCount : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return StatThreeBetVsMPHeroCount;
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
			return new StatThreeBetVsMPHero();
		}
		public StatThreeBetVsMPHero()
		{
			// Clone goes through this constructor, so Initialize runs for every copy as well.
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
