/*
 * Detects an open-ended straight draw that uses both hole cards: four consecutive ranks without
 * the ace, where exactly two of the four are not board ranks. IsValidAnalyzer prefilters with
 * HoldemHand's open-ended draw check on the hand mask.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HandHistories.Objects.Cards;
using HoldemHand;
using Model.Enums;

namespace Model.HandAnalyzers
{
	public class StraightDrawTwoCardOpenEndedAnalyzer : IAnalyzer
	{
		public StraightDrawTwoCardOpenEndedAnalyzer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 3 )
			{
				return false;
			}
			// Aces are dropped, so runs such as A-2-3-4, which only one rank completes, never
			// match.
			var combined = playerCards.Concat(boardCards).Where(p => p.Rank != Card.PossibleRanksHighCardFirst.First()).Select(p => p.RankNumericValue).Distinct().ToList();

			combined.Sort();

			var consec = new List<int>();

			for( int i = 0; i < combined.Count; i++)
			{
				consec.Add(combined[i]);

				if( i+1 >= combined.Count || combined[i] + 1 != combined[i+1] )
				{
					// Runs of five or more are skipped. For example, 6-7-8-9 with 6 and 8 held and
					// 7 and 9 on the board matches.
					if (consec.Count() == 4)
					{
						var missingElements = consec.Except(boardCards.Select(p => p.RankNumericValue));

						if( consec.IsConsecutive() && missingElements.Count() == 2)
						{
							return true;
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
			return ShowdownHands.StraightDrawTwoCardOpenEnded;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValidAnalyzer(Hand hand)
		{
			return Hand.IsOpenEndedStraightDraw(hand.MaskValue, 0);
		}
	}
}
