/*
 * Detects a straight where one hole card sits one rank below four consecutive distinct board ranks
 * and no hole card extends them upward, with a separate branch for a run starting at the lowest
 * board value.
 */
using HandHistories.Objects.Cards;
using Model.Enums;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Model.HandAnalyzers
{
	public class StraightOneCardBottomAnalyzer : IAnalyzer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 4)
			{
				return false;
			}

			var board = boardCards.GroupBy(x => x.RankNumericValue).Select(x => x.First()).OrderBy(x => x.RankNumericValue).ToList();
			// When the four lowest distinct ranks start at that value, pass
			// IsRankVeryLinear(false) and no fifth rank continues them, the answer is settled
			// here, not by the scan below.
			if (board.Min(x => x.RankNumericValue) == Card.GetRankNumericValue(TranslationUtility.LikeWindows10(2)) && board.Take(4).IsRankVeryLinear(false))
			{
				if (board.Count == 4 || (board.Count > 4 && !board.Take(5).IsRankVeryLinear(false)))
				{
					// The result is false if a hole card has the LikeWindows10(14) value or the
					// board holds the First rank; otherwise it needs a First-rank hole card.
					if (playerCards.Any(x => x.RankNumericValue == Card.GetRankNumericValue(TranslationUtility.LikeWindows10(14))) ||
						board.Any(x => x.Rank == Card.PossibleRanksHighCardFirst.First()))
					{
						return false;
					}

					return playerCards.Any(x => x.Rank == Card.PossibleRanksHighCardFirst.First());
				}
			}

			var consecitive = new List<int>();
			for (var i = board.Count - 1; i >= 0; i--)
			{
				// Scans from the highest value down, extending the run while each card is one
				// below its minimum; index 0 still reaches the check.
				if (!consecitive.Any() || consecitive.Min() - board.ElementAt(i).RankNumericValue == 1)
				{
					consecitive.Add(board.ElementAt(i).RankNumericValue);
					if (i != 0)
					{
						continue;
					}
				}

				// For values 2,6,7,8,9, the 2 ends run 9,8,7,6; a hole 5 without a hole 10 returns
				// true.
				if (consecitive.Count == 4 && playerCards.Any(x => consecitive.Min() - x.RankNumericValue == 1) && !playerCards.Any(x => x.RankNumericValue - consecitive.Max() == 1))
				{
					return true;
				}

				// A failed run restarts from the card that broke it.
				consecitive.Clear();
				consecitive.Add(board.ElementAt(i).RankNumericValue);
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowdownHands GetRank()
		{
			return ShowdownHands.StraightOneCardBottom;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValidAnalyzer(HoldemHand.Hand hand)
		{
			return hand.HandTypeValue == HoldemHand.Hand.HandTypes.Straight;
		}
	}
}
