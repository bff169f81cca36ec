/*
 * Reports that a two-card hand has no straight draw on a board of at least three cards, by
 * negating HoldemHand.Hand.IsStraightDraw on the joined card strings; IsValidAnalyzer applies the
 * same negated test to the evaluated hand's mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
	public class StraightDrawNoStraightDrawAnalyzer : IAnalyzer
	{
		public bool Analyze( IEnumerable<Card> playerCards, BoardCards boardCards )
		{
			// Missing or incomplete cards count as no draw, so this returns true rather than
			// false.
			if ( playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 3 )
			{
				return true;
			}

			return !HoldemHand.Hand.IsStraightDraw( string.Join( "", playerCards ), boardCards.ToString(), string.Empty );
		}

		public Model.Enums.ShowdownHands GetRank()
		{
			return Model.Enums.ShowdownHands.StraightDrawNoStraightDraw;
		}

		public bool IsValidAnalyzer( HoldemHand.Hand hand )
		{
			return !HoldemHand.Hand.IsStraightDraw( hand.MaskValue, 0UL );
		}
	}
}
