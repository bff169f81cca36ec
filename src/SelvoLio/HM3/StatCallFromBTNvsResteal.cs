/*
 * Tracks how often a Button player, in a hand whose steal situation is StealPossibleAndMade, shows
 * 'C' as the second preflop action character. ProcessPlayerHand filters the hand, counts it as an
 * opportunity, then counts a hit if that character matches. Value reports hits over opportunities.
 */
using System.Threading;
namespace SelvoLio.HM3
{
	public class StatCallFromBTNvsResteal : StatBase
	{
		private int opportunitiescount;

		private int numberofhands;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.Position != PositionType.Button || playerhand.PreFlopActionsString.Length <= 1 || playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
			{
				return;
			}
			Interlocked.Increment(ref opportunitiescount);
			if (!(playerhand.PreFlopActionsString[1] == 'C'))
			{
				return;
			}
			Interlocked.Increment(ref numberofhands);
		}

		public override string Header
		{
			get
			{
				return " C.S.";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Call Steal Attempt Button";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "Hands: " + opportunitiescount.ToString() + " Triggered " + numberofhands.ToString();
			}
		}

		public override object Value
		{
			get
			{
				if (opportunitiescount <= 0)
				{
					return decimal.MinValue;
				}
				// For example, 1 hit in 4 opportunities yields 0.25m.
				return numberofhands * 1.0m / (decimal)opportunitiescount;
			}
		}

		public override object Denominator
		{
			get
			{
				return opportunitiescount;
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Steal;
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

		public override string SearchTerms
		{
			get
			{
				return "call_from_btn";
			}
		}

		public override object Clone()
		{
			return new StatCallFromBTNvsResteal();
		}
	}
}
