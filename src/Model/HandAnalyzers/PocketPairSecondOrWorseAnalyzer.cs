/*
 * Detects a pocket pair with at least one board card above it. Two subclasses narrow this by how
 * many board cards outrank the pair: exactly one for SecondPair, two or more for LowPair. Each
 * subclass reuses the base guards and pair checks before its count, and each reports its own rank.
 */
namespace Model.HandAnalyzers
{
	using System.Collections.Generic;
	using System.Linq;
	using HandHistories.Objects.Cards;
	using HoldemHand;
	using Model.Enums;

	public class PocketPairSecondOrWorseAnalyzer : IAnalyzer
	{
		public virtual bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null ||
				boardCards == null ||
				playerCards.Count() != 2 ||
				boardCards.Count() == 0) return false;

			IList<Card> otherCards = boardCards.OtherCardsThan(playerCards);

			// We don't use IsPocketPair() becasue that is not true before the flop.
			if (playerCards.HasPairs(1) && otherCards.HasPairs(1) && boardCards.Any(x => x.RankNumericValue > playerCards.First().RankNumericValue)) return true;

			return false;
		}

		public virtual ShowdownHands GetRank()
		{
			return ShowdownHands.PocketPairSecondOrWorse;
		}

		public bool IsValidAnalyzer(Hand hand)
		{
			return hand.HandTypeValue == Hand.HandTypes.Pair;
		}
	}

	public class PocketPairSecondPairAnalyzer : PocketPairSecondOrWorseAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			// Count tallies board cards, not distinct ranks. Sevens on K-5-2 count one card above
			// them and match, while K-Q-2 counts two and fails.
			return base.Analyze(playerCards, boardCards) && boardCards.Count(x => x.RankNumericValue > playerCards.First().RankNumericValue) == 1;
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.PocketPairSecondPair;
		}
	}

	public class PocketPairLowPairAnalyzer : PocketPairSecondOrWorseAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			// Sevens on K-Q-2 give a count of 2 and match. K-K-2 also counts 2, because both kings
			// are counted.
			return base.Analyze(playerCards, boardCards) && boardCards.Count(x => x.RankNumericValue > playerCards.First().RankNumericValue) >= 2;
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.PocketPairLowPair;
		}
	}
}
