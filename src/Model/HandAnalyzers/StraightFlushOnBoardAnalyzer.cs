/*
 * Matches when the board alone forms a straight flush: every board card shares one suit and
 * HandAnalyzerHelpers.IsStraight accepts the board. The hole cards are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
	public class StraightFlushOnBoardAnalyzer : IAnalyzer
	{
		public bool Analyze( IEnumerable<Card> playerCards, BoardCards boardCards )
		{
			// A null or empty board has no straight flush, so this returns false.
			if ( boardCards == null || boardCards.Count() == 0 )
			{
				return false;
			}

			if ( HandAnalyzerHelpers.IsSuited( boardCards ) && HandAnalyzerHelpers.IsStraight( boardCards, true ) )
			{
				return true;
			}

			return false;
		}

		public Model.Enums.ShowdownHands GetRank()
		{
			return Model.Enums.ShowdownHands.OnBoardStraightFlush;
		}

		public bool IsValidAnalyzer( HoldemHand.Hand hand )
		{
			// Applies only when the evaluated hand type is StraightFlush.
			return hand.HandTypeValue == HoldemHand.Hand.HandTypes.StraightFlush;
		}
	}
}
