using System;
using System.Collections.Generic;
using System.Linq;

using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
	/// <summary>
	/// Matches a straight flush that uses both suited hole cards plus board cards.
	/// </summary>
	public class StraightFlushTwoPocketCardsAnalyzer : IAnalyzer
	{
		public bool Analyze( IEnumerable<Card> playerCards, BoardCards boardCards )
		{
			if ( playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 3 )
			{
				return false;
			}

			if ( !HandAnalyzerHelpers.IsSuited( playerCards ) )
			{
				return false;
			}

			var orderedBoard = boardCards.Where( x => x.Suit == playerCards.First().Suit ).OrderBy( x => x.RankNumericValue );

			// Each pass tests the next run of three board cards of the hole cards' suit.
			for ( var i = 0; i <= orderedBoard.Count() - 3; i++ )
			{
				var testBoard = orderedBoard.Skip( i ).Take( 3 ).ToList();

				// A run with an off-suit card is skipped and the next run is tried.
				if ( testBoard.Any( x => x.Suit != playerCards.First().Suit ) )
				{
					continue;
				}

				testBoard.AddRange( playerCards );

				if ( HandAnalyzerHelpers.IsStraight( testBoard, true ) )
				{
					return true;
				}
			}

			return false;
		}

		public Model.Enums.ShowdownHands GetRank()
		{
			return Model.Enums.ShowdownHands.StraightFlushTwoPocketCards;
		}

		public bool IsValidAnalyzer( HoldemHand.Hand hand )
		{
			return hand.HandTypeValue == HoldemHand.Hand.HandTypes.StraightFlush;
		}
	}
}
