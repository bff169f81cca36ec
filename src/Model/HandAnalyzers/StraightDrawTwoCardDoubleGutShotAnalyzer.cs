/*
 * Detects a double gut-shot straight draw that uses both hole cards: a run of exactly three ranks
 * with a held rank two above and two below it, as in 4, 6-7-8, 10. GetRank reports this draw type,
 * and IsValidAnalyzer prefilters with HoldemHand's straight-draw test on the hand mask.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;

namespace Model.HandAnalyzers
{
	public class StraightDrawTwoCardDoubleGutShotAnalyzer : IAnalyzer
	{
		public StraightDrawTwoCardDoubleGutShotAnalyzer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 3 )
			{
				return false;
			}
			var combined = playerCards.Concat(boardCards).ToList();
			var combinedValues = playerCards.Concat(boardCards).Select(p => p.RankNumericValue).Distinct().ToList();

			// The ace also counts as a low 1, so A, 3-4-5, 7 qualifies.
			if( combined.Any(p => p.Rank == Card.PossibleRanksHighCardFirst.First()))
			{
				combinedValues.Add(1);
			}

			combinedValues.Sort();

			var consec = new List<int>();

			for (int i = 0; i < combinedValues.Count; i++)
			{
				consec.Add(combinedValues[i]);

				// A run ends at the end of the list or where the next value is not one higher.
				if (i+1 >= combinedValues.Count || combinedValues[i] + 1 != combinedValues[i+1])
				{
					if (consec.Count == 3 && consec.IsConsecutive())
					{
						if (combinedValues.Any(x => x == consec.Max() + 2))
						{
							if (combinedValues.Any(x => x == consec.Min() - 2))
							{
								consec.Add(consec.Max() + 2);
								consec.Add(consec.Min() - 2);

								if( consec.Contains(1))
								{
									consec[consec.IndexOf(1)] = Card.GetRankNumericValue(Card.PossibleRanksHighCardFirst.First());
								}

								// Exactly two of the five values must be off the board, so both
								// hole cards add to the draw; the 1 is mapped back to the ace's
								// value first.
								if (consec.Except(boardCards.Select(p => p.RankNumericValue)).Count() == 2)
								{
									return true;
								}
							}
						}
					}

					consec.Clear();
				}
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShowdownHands GetRank()
		{
			return ShowdownHands.StraightDrawTwoCardDoubleGutShot;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValidAnalyzer(Hand hand)
		{
			return Hand.IsStraightDraw(hand.MaskValue, 0);
		}
	}
}
