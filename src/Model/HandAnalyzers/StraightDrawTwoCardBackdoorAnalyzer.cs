/*
 * Detects a backdoor straight draw that uses both hole cards, where neither hole card pairs the
 * board. The combined distinct ranks are walked in ascending order and split into runs of
 * consecutive values. Each closed run is compared with the run before it. A match is found when
 * both hole ranks fall inside a qualifying three-rank group. IsValidAnalyzer accepts every hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using HandHistories.Objects.Cards;

namespace Model.HandAnalyzers
{
	public class StraightDrawTwoCardBackdoorAnalyzer : IAnalyzer
	{
		public bool Analyze( IEnumerable<Card> playerCards, BoardCards boardCards )
		{
			if ( playerCards == null || boardCards == null || playerCards.Count() != 2 || boardCards.Count() < 3 )
			{
				return false;
			}

			if ( HandAnalyzerHelpers.IsPair( playerCards, 1 ) )
			{
				return false;
			}

			// A hole card that shares a rank with any board card rules the hand out.
			if ( playerCards.Any( p => boardCards.Any( b => b.RankNumericValue == p.RankNumericValue ) ) )
			{
				return false;
			}

			// Sorts by RankNumericValue
			IList<Card> orderedBoard = HandAnalyzerHelpers.GetOrderedBoard( playerCards, boardCards );

			// The list holds the distinct ranks of hole and board cards together.
			List<int> boardRankNumericValues = orderedBoard.Select( x => x.RankNumericValue ).Distinct().ToList();

			// The first rank of PossibleRanksHighCardFirst also gets the value 1, so it can start
			// a run at the bottom of the range.
			if ( orderedBoard.Any( x => x.Rank == Card.PossibleRanksHighCardFirst.First() ) )
			{
				boardRankNumericValues.Add( 1 );
			}

			// Sorting is needed because the appended 1 sits at the end of the list.
			boardRankNumericValues.Sort();

			// The current run of consecutive values, filled until the next value breaks the
			// sequence.
			var distinctValuesInList = new List<int>();
			// The last closed group, kept for comparison with the current one.
			var previousDistinctValuesInList = new List<int>();

			for ( int i = 0; i < boardRankNumericValues.Count; i++ )
			{
				distinctValuesInList.Add( boardRankNumericValues[ i ] );

				// The last value is put in the list before this... so check to make sure we don't go out of bounds
				if ( i + 1 < boardRankNumericValues.Count )
				{
					// Is the next value in boardRankNumericValues our value +1
					if ( boardRankNumericValues[ i ] + 1 == boardRankNumericValues[ i + 1 ] )
					{
						// If so, we don't wan't to run this test...
						continue;
					}
				}

				if ( distinctValuesInList.Count >= 1 && distinctValuesInList.Count <= 3 )
				{
					if ( !previousDistinctValuesInList.Any() )
					{
						previousDistinctValuesInList = new List<int>( distinctValuesInList );
					}
					else
					{
						int minThisGroup = distinctValuesInList.Min();
						int maxLastGroup = previousDistinctValuesInList.Max();

						// Example: hole 5,6 with board 7,K,2 gives the values 2,5,6,7,13. When
						// [13] closes, 13 minus 7 is 6. The previous group [5,6,7] minus the board
						// ranks {7,13,2} leaves {5,6}, which is two values, so the result is true.
						if ( minThisGroup - maxLastGroup > 3 )
						{
							// The other traversing path must not be valid, so we'll do a check on these two paths
							if ( previousDistinctValuesInList.Count() == 3 )
							{
								if ( previousDistinctValuesInList.Contains( 1 ) )
								{
									// The value 1 is mapped back to that rank's own numeric value,
									// so the Except against the board ranks compares like with
									// like.
									previousDistinctValuesInList[ previousDistinctValuesInList.IndexOf( 1 ) ] = Card.GetRankNumericValue( Card.PossibleRanksHighCardFirst.First() );
								}

								if ( previousDistinctValuesInList.Except( boardCards.Select( x => x.RankNumericValue ) ).Count() == 2 )
								{
									return true;
								}
							}
						}
						else if ( previousDistinctValuesInList.Count + distinctValuesInList.Count == 3 &&
						          HandAnalyzerHelpers.AreAllValuesInARowMax1Gap( distinctValuesInList ) &&
						          HandAnalyzerHelpers.AreAllValuesInARowMax1Gap( previousDistinctValuesInList ) )
						{
							if ( previousDistinctValuesInList.Contains( 1 ) )
							{
								previousDistinctValuesInList[ previousDistinctValuesInList.IndexOf( 1 ) ] = Card.GetRankNumericValue( Card.PossibleRanksHighCardFirst.First() );
							}

							if ( previousDistinctValuesInList.Union( distinctValuesInList ).Except( boardCards.Select( x => x.RankNumericValue ) ).Count() == 2 )
							{
								return true;
							}
						}
					}

					previousDistinctValuesInList = new List<int>( distinctValuesInList );

					distinctValuesInList.Clear();
				}
			}

			return false;
		}

		public Model.Enums.ShowdownHands GetRank()
		{
			return Model.Enums.ShowdownHands.StraightDrawTwoCardBackdoor;
		}

		public bool IsValidAnalyzer( HoldemHand.Hand hand )
		{
			return true;
		}
	}
}
