/*
 * Detects a gut-shot straight draw that uses both hole cards. It matches either two runs of ranks
 * split by one missing rank (5-6, 8-9 needs a 7) or a four-card run that holds the ace (A-2-3-4 or
 * J-Q-K-A). Analyze scans the sorted distinct ranks run by run and keeps the previous run to
 * compare with the current one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;

namespace Model.HandAnalyzers
{
	public class StraightDrawTwoCardGutShotAnalyzer : IAnalyzer
	{
		public StraightDrawTwoCardGutShotAnalyzer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 3)
			{
				return false;
			}
			var combined = playerCards.Concat(boardCards).ToList();
			var combinedValues = playerCards.Concat(boardCards).Select(p => p.RankNumericValue).Distinct().ToList();

			if( combined.Any(p => p.Rank == Card.PossibleRanksHighCardFirst.First()))
			{
				combinedValues.Add(1);
			}

			combinedValues.Sort();

			var consec = new List<int>();

			// This is the run that ended just before the current one. It is replaced after every
			// run.
			var lastConsec = new List<int>();

			for (int i = 0; i < combinedValues.Count; i++)
			{
				consec.Add(combinedValues[i]);

				if (i + 1 >= combinedValues.Count || combinedValues[i] + 1 != combinedValues[i + 1])
				{
					if( consec.Count >= 1 && consec.Count <= 3 )
					{
						if (!lastConsec.Any())
						{
							lastConsec = new List<int>(consec);
						}
						else if (lastConsec.Max() == (consec.Min() - 2) && (lastConsec.Count + consec.Count) >= 4 && consec.IsConsecutive() && lastConsec.IsConsecutive())
						{
							// Reaching here means the previous run ends two below this run's start
							// and the two runs hold at least four ranks together.
							if (lastConsec.Contains(1))
							{
								// We have an ace
								lastConsec[lastConsec.IndexOf(1)] = Card.GetRankNumericValue(Card.PossibleRanksHighCardFirst.First());
							}

							// Both hole cards must add ranks, so exactly two of the combined
							// values may be off the board.
							if( lastConsec.Union(consec).Except(boardCards.Select(p => p.RankNumericValue) ).Count() == 2 )
							{
								return true;
							}
						}
					}
					else if(consec.Count == 4)
					{
						if (consec.Contains(1))
						{
							// We have an ace
							consec[consec.IndexOf(1)] = Card.GetRankNumericValue(Card.PossibleRanksHighCardFirst.First());
						}
	
						// A four-card run counts only if it holds the ace, because then a single
						// rank completes it.
						if( consec.Any(p => p == Card.GetRankNumericValue(Card.PossibleRanksHighCardFirst.First())))
						{
							if( consec.Except(boardCards.Select(p => p.RankNumericValue)).Count() == 2 )
							{
								return true;
							}
						}
					}

					lastConsec = new List<int>(consec);

					consec.Clear();
				}
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowdownHands GetRank()
		{
			return ShowdownHands.StraightDrawTwoCardGutShot;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValidAnalyzer(Hand hand)
		{
			return Hand.IsStraightDraw(hand.MaskValue, 0);
		}
	}
}
