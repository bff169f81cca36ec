using HandHistories.Parser.Parsers.Base;
using LeakBuster.Entities;

namespace HandHistories.Parser.Parsers.Factory
{
    /// <summary>Hands out the parser for a site's hand-history text (one factory per tracker, by name).</summary>
    public interface IHandHistoryParserFactory
    {
        IHandHistoryParser GetFullHandHistoryParser(EnumPokerSites site, string handText);
    }
}
