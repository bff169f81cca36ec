using HandHistories.Parser.Parsers.Base;
using LeakBuster.Entities;

namespace HandHistories.Parser.Parsers.Factory
{
    /// <summary>
    /// The parsers for the trackers that hand on the parsed hand rather than the site's text (PT4,
    /// HM3): as the base factory, but the Ignition family and the iPoker-style sites keep the
    /// serialized parsed hand as the hand's full text.
    /// </summary>
    public class PT4HandHistoryParserFactory : HandHistoryParserFactoryImpl
    {
        protected override IHandHistoryParser GetSiteFileParser(EnumPokerSites site)
        {
            return new SerializedParsing.FullTextSerializingSite(site);
        }

        protected override IHandHistoryParser GetCommonSiteParser(EnumPokerSites site)
        {
            return new SerializedCommonParsing.SerializingCommonSite(site);
        }
    }
}
