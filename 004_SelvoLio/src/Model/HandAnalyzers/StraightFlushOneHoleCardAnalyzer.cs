using System;
using System.Collections.Generic;
using System.Linq;

using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
	public class StraightFlushOneHoleCardAnalyzer : IAnalyzer
	{
		public bool Analyze( IEnumerable<Card> playerCards, BoardCards boardCards )
		{
			if ( playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 4 )
			{
				return false;
			}

			if ( !HandAnalyzerHelpers.IsSuited( playerCards ) )
			{
				return false;
			}

			var orderedBoard = boardCards.OrderBy( x => x.RankNumericValue );

			// With a four-card board the bound is zero, so only a five-card board is examined, and
			// only its lowest four cards, since i is unused.
			for ( var i = 0; i < orderedBoard.Count() - 4; i++ )
			{
				var testBoard = orderedBoard.Take( 4 ).ToList();

				// The four lowest board cards must share a suit; otherwise the result is false
				// without trying other windows.
				if ( !HandAnalyzerHelpers.IsSuited( testBoard ) )
				{
					return false;
				}

				foreach ( var playerCard in playerCards )
				{
					var newTestBoard = new List<Card>( testBoard );

					newTestBoard.Add( playerCard );

					// Each hole card is tried alone with the four board cards, so exactly one hole
					// card completes the five.
					if ( HandAnalyzerHelpers.IsSuited( newTestBoard ) && HandAnalyzerHelpers.IsStraight( newTestBoard, true ) )
					{
						return true;
					}
				}
			}

			return false;
		}

		public Model.Enums.ShowdownHands GetRank()
		{
			return Model.Enums.ShowdownHands.StraightFlushOneHoleCard;
		}

		public bool IsValidAnalyzer( HoldemHand.Hand hand )
		{
			return hand.HandTypeValue == HoldemHand.Hand.HandTypes.StraightFlush;
		}
	}
}
