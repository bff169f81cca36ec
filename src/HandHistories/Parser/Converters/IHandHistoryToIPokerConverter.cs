using HandHistories.Objects.Hand;

namespace HandHistories.Parser.Converters
{
    /// <summary>Writes a parsed hand as iPoker XML text.</summary>
    public interface IHandHistoryToIPokerConverter
    {
        string Convert(HandHistory history);
    }
}
