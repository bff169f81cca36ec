/*
 * Detects a pocket pair ranked above every board card. The analyzer applies only to hands whose
 * evaluated type is Pair, and a match is reported as PocketPairOverpair.
 */
namespace Model.HandAnalyzers
{
	using System.Collections.Generic;
	using System.Linq;
	using HandHistories.Objects.Cards;
	using HoldemHand;
	using Model.Enums;

	public class PocketPairOverpairAnalyzer : IAnalyzer
	{
		public bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null ||
				boardCards == null ||
				playerCards.Count() != 2 ||
				boardCards.Count() == 0) return false;

			IList<Card> otherCards = boardCards.OtherCardsThan(playerCards);

			// We don't use IsPocketPair() becasue that is not true before the flop.
			if (playerCards.HasPairs(1) && otherCards.HasPairs(1) && boardCards.All(x => x.RankNumericValue < playerCards.First().RankNumericValue)) return true;

			return false;
		}

		public ShowdownHands GetRank()
		{
			return ShowdownHands.PocketPairOverpair;
		}

		public bool IsValidAnalyzer(Hand hand)
		{
			return hand.HandTypeValue == Hand.HandTypes.Pair;
		}
	}
}
