/*
 * Classifies a straight hand as one where a single hole card completes a low straight, as judged
 * by the FormsLowStraight and IsLowStraightCard checks on Card.
 */
using HandHistories.Objects.Cards;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Model.HandAnalyzers
{
	public class StraightOneCardLowAnalyzer : IAnalyzer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 4)
			{
				return false;
			}

			// Either hole card may qualify, but that same card must pass both checks.
			return playerCards.Any(x => x.FormsLowStraight(boardCards) && x.IsLowStraightCard());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowdownHands GetRank()
		{
			return ShowdownHands.StraightOneCardLow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValidAnalyzer(HoldemHand.Hand hand)
		{
			return hand.HandTypeValue == HoldemHand.Hand.HandTypes.Straight;
		}
	}
}
