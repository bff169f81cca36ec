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

			// Only one suit can hold four board cards; either hole card may be of that suit.
			var orderedBoard = boardCards.GroupBy( x => x.Suit ).Where( x => x.Count() >= 4 ).SelectMany( x => x ).OrderBy( x => x.RankNumericValue );

			// Every window of four ordered board cards of that suit is examined.
			for ( var i = 0; i <= orderedBoard.Count() - 4; i++ )
			{
				var testBoard = orderedBoard.Skip( i ).Take( 4 ).ToList();

				// The four board cards in the window must share a suit; otherwise the next window
				// is tried.
				if ( !HandAnalyzerHelpers.IsSuited( testBoard ) )
				{
					continue;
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
