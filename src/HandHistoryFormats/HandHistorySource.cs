/*
 * Hand history formats, each pinned to an explicit numeric value.
 */
namespace HandHistoryFormats
{
    internal enum HandHistorySource
    {
        TwoPlusTwo = 0,
        CardsChat = 1,
        PokerStrategy = 2,
        Raw = 3,
        PlainText = 4,
    }
}
