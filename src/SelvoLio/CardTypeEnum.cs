namespace SelvoLio
{
    /// <summary>
    /// Card ranks in the order of card % 13 (ace first), then the two non-cards.
    /// </summary>
    public enum CardTypeEnum
    {
        CardAce,
        CardTwo,
        CardThree,
        CardFour,
        CardFive,
        CardSix,
        CardSeven,
        CardEight,
        CardNine,
        CardTen,
        CardJack,
        CardQueen,
        CardKing,
        CardUnknown,
        CardInValid
    }
}
