/*
 * Decides whether the hole and board cards together make only a high-card holding, and the
 * subclasses split that case by overcards. Each subclass runs the base test first and adds its own
 * overcard check. GetRank gives the ShowdownHands value reported on a match, and IsValidAnalyzer
 * limits the analyzer to hands whose evaluated type is HighCard.
 */
namespace Model.HandAnalyzers
{
	using System.Collections.Generic;
	using System.Linq;
	using HandHistories.Objects.Cards;
	using HoldemHand;
	using Model.Enums;

	public class HighCardAnalyzer : IAnalyzer
	{
		public virtual bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			if (playerCards == null || boardCards == null) return false;

			// Board and hole cards are merged so the pair, trips, quads and suit checks cover
			// every known card. The board is copied with ToList, so AddRange leaves boardCards
			// unchanged.
			List<Card> cards = boardCards.ToList();
			cards.AddRange(playerCards);

			// Any pair, two pair, trips or quads fails the test, as does any suit that appears
			// five or more times across the merged cards.
			if (!cards.HasPairs(1) &&
				!cards.HasPairs(2) &&
				!cards.HasOfAKind(3) &&
				!cards.HasOfAKind(4) &&
				!cards.GroupBy(x => x.Suit).Any(x => x.Count() >= 5)) return true;

			return false;
		}

		public virtual ShowdownHands GetRank()
		{
			return ShowdownHands.HighCard;
		}

		public bool IsValidAnalyzer(Hand hand)
		{
			return hand.HandTypeValue == Hand.HandTypes.HighCard;
		}
	}

	public class HighCardNoOverCardsAnalyzer : HighCardAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			// Because of short-circuit evaluation, the overcard test runs only on hands that
			// already passed the base null and high-card checks.
			return base.Analyze(playerCards, boardCards) && playerCards.NoOvercard(boardCards);
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.HighCardNoOvercards;
		}
	}

	public class HighCardOneOvercardAnalyzer : HighCardAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			return base.Analyze(playerCards, boardCards) && playerCards.OneOvercard(boardCards);
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.HighCardOneOvercard;
		}
	}

	public class HighCardTwoOvercardsAnalyzer : HighCardAnalyzer
	{
		public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
		{
			return base.Analyze(playerCards, boardCards) && playerCards.TwoOvercards(boardCards);
		}

		public override ShowdownHands GetRank()
		{
			return ShowdownHands.HighCardTwoOvercards;
		}
	}
}
