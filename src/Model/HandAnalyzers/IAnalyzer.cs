namespace Model.HandAnalyzers
{
    using System.Collections.Generic;

    using HandHistories.Objects.Cards;

    using Model.Enums;

    using HoldemHand;

    /// <summary>
    /// Interface used to indicate a type of analyzer
    /// </summary>
    public interface IAnalyzer
    {
        /// <summary>
        /// Get the showdown rank
        /// </summary>
        /// <returns>
        /// The <see cref="ShowdownHands"/>.
        /// </returns>
        ShowdownHands GetRank();

        /// <summary>
        /// Indicate whether the hand supplied is valid for the analyzer
        /// </summary>
        /// <param name="hand">
        /// The hand.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        bool IsValidAnalyzer(Hand hand);

        /// <summary>
        /// Analyze the player and board cards
        /// </summary>
        /// <param name="playerCards">
        /// The pocket cards
        /// </param>
        /// <param name="boardCards">
        /// The board cards
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        bool Analyze(IEnumerable<Card> playerCards, BoardCards boardCards);
    }
}
