/*
 * Detects an unpaired holding where one hole card matches the highest-ranked board card. The
 * kicker subclasses run this base test first. Each then takes the card returned by
 * HighestCardNotMatchBoard and accepts it through a different card test. All of them apply only to
 * hands whose evaluated type is Pair.
 */
namespace Model.HandAnalyzers
{
	using System.Collections.Generic;
	using System.Linq;
	using HandHistories.Objects.Cards;
	using HoldemHand;
	using Model.Enums;

	public class TopPairAnalyzer : IAnalyzer
	{
		public virtual bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null ||
				boardCards == null ||
				playerCards.Count() != 2 ||
				boardCards.Count() == 0) return false;

			IList<Card> otherCards = boardCards.OtherCardsThan(playerCards);

			// We don't use IsPocketPair() becasue that is not true before the flop.
			if (playerCards.HasPairs(1) || 
				!otherCards.HasPairs(1)) return false;

			// The board maximum is found again for each hole card. With A-7 on A-9-4, the ace
			// equals the maximum rank and passes. With 9-7 on the same board it fails, because 9
			// is below the ace.
			if (!playerCards.Any(c => c.RankNumericValue == boardCards.Max(x => x.RankNumericValue))) return false;

			return true;
		}

		public virtual ShowdownHands GetRank()
		{
			return ShowdownHands.TopPair;
		}

		public bool IsValidAnalyzer(Hand hand)
		{
			return hand.HandTypeValue == Hand.HandTypes.Pair;
		}
	}

	public class TopPairTopKickerAnalyzer : TopPairAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (base.Analyze(playerCards, boardCards))
			{
				// The base Analyze has already passed at this point, so playerCards is non-null
				// and holds exactly two cards.
				Card highest = playerCards.HighestCardNotMatchBoard(boardCards);
				return highest.IsFaceCard(boardCards);
			}
			return false;
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.TopPairTopKicker;
		}
	}

	public class TopPairDecentKickerAnalyzer : TopPairAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (base.Analyze(playerCards, boardCards))
			{
				Card highest = playerCards.HighestCardNotMatchBoard(boardCards);
				// Only the card test differs from the sibling analyzers, so one hand can match
				// more than one kicker analyzer.
				return highest.IsBroadway();
			}
			return false;
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.TopPairDecentKicker;
		}
	}

	public class TopPairWeakKickerAnalyzer : TopPairAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (base.Analyze(playerCards, boardCards))
			{
				Card highest = playerCards.HighestCardNotMatchBoard(boardCards);
				return highest.IsBroadwayLow();
			}
			return false;
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.TopPairWeakKicker;
		}
	}
}
