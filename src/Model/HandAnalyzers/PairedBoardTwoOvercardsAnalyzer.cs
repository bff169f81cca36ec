/*
 * Narrows the paired-board category. The base checks must pass first, then HasTwoOvercards is
 * tested against the board. GetRank reports its own rank, and IsValidAnalyzer is inherited
 * unchanged.
 */
using System.Collections.Generic;
using HandHistories.Objects.Cards;
using Model.Enums;

namespace Model.HandAnalyzers
{
    public class PairedBoardTwoOvercardsAnalyzer : PairedBoardAnalyzer
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards)
        {
            // The base check runs first, so HasTwoOvercards only sees boards that are non-empty
            // and passed the pairing rules.
            return base.Analyze(playerCards, boardCards) && playerCards.HasTwoOvercards(boardCards);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ShowdownHands GetRank()
        {
            return ShowdownHands.PairedBoardTwoOvercards;
        }
    }
}
