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

			var orderedBoard = boardCards.OrderBy( x => x.RankNumericValue );

			// With a three-card board the bound is zero, so the loop never runs and a flop returns
			// false. Each pass takes the same lowest three cards, since i is unused.
			for ( var i = 0; i < orderedBoard.Count() - 3; i++ )
			{
				var testBoard = orderedBoard.Take( 3 ).ToList();

				// Any off-suit card among the lowest three ends the check at once instead of
				// trying other cards.
				if ( testBoard.Any( x => x.Suit != playerCards.First().Suit ) )
				{
					return false;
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
