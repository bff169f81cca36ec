/*
 * Matches every input. Analyze and IsValidAnalyzer always return true, and GetRank reports
 * ShowdownHands.None.
 */
using System.Collections.Generic;

using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
	public class StubAnalyzer : IAnalyzer
	{
		public bool Analyze( IEnumerable<Card> playerCards, BoardCards boardCards )
		{
			return true;
		}

		public Model.Enums.ShowdownHands GetRank()
		{
			return Model.Enums.ShowdownHands.None;
		}

		public bool IsValidAnalyzer( HoldemHand.Hand hand )
		{
			return true;
		}
	}
}
