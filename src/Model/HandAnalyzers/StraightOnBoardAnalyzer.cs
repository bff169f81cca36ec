/*
 * Flags a complete five-card board whose ranks pass IsRankVeryLinear(true) and that no hole card
 * extends one rank higher, reporting it as the on-board straight category for hands evaluated as
 * straights.
 */
using HandHistories.Objects.Cards;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Model.HandAnalyzers
{
	public class StraightOnBoardAnalyzer : IAnalyzer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			// A null board or one with fewer than five cards never qualifies.
			if (boardCards == null || boardCards.Count() != 5)
			{
				return false;
			}

			if (boardCards.IsRankVeryLinear(true))
			{
				if (boardCards.Any(x => x.Rank == Card.PossibleRanksHighCardFirst.First()))
				{
					if (boardCards.Any(x => x.Rank == Card.PossibleRanksHighCardFirst.Last()))
					{
						// With both the first and last ranks of PossibleRanksHighCardFirst on
						// board, first-rank cards are left out of the maximum; if the rest top out
						// at value 5, a hole card of value 6 gives false.
						return !playerCards.Any(x => x.RankNumericValue == boardCards.Where(b => b.Rank != Card.PossibleRanksHighCardFirst.First()).Max(m => m.RankNumericValue) + 1);
					}

					return !playerCards.Any(x => x.RankNumericValue == boardCards.Max(m => m.RankNumericValue) + 1);
				}

				return !playerCards.Any(x => x.RankNumericValue == boardCards.Max(m => m.RankNumericValue) + 1);
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowdownHands GetRank()
		{
			return ShowdownHands.OnBoardStraight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValidAnalyzer(HoldemHand.Hand hand)
		{
			return hand.HandTypeValue == HoldemHand.Hand.HandTypes.Straight;
		}
	}
}
