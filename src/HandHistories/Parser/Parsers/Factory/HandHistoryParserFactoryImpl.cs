using System;
using System.Linq;
using HandHistories.Parser.Parsers.Base;
using HandHistories.Parser.Parsers.FastParser.Pocket52;
using HandHistories.Parser.Parsers.FastParser.PokerStars;
using LeakBuster.Entities;

namespace HandHistories.Parser.Parsers.Factory
{
    /// <summary>
    /// The parser for each site, for the trackers that store the site's own text (DH, DH2, HM2). A
    /// text that starts its hands with one of the Asian sites' headers is parsed for that site,
    /// whatever site the tracker names, and one holding RunItOnce's hand-start marker
    /// "\norigserver=" (filed under Ignition in the header map) for RunItOnce; a site without a
    /// parser of its own gets the PokerStars-style text parser, under its own name.
    /// </summary>
    public class HandHistoryParserFactoryImpl : IHandHistoryParserFactory
    {
        public IHandHistoryParser GetFullHandHistoryParser(EnumPokerSites site, string handText)
        {
            if (!string.IsNullOrEmpty(handText))
            {
                var header = AsianPokerSitesPSHeaders.Headers.FirstOrDefault(h => handText.IndexOf(h.Key, StringComparison.Ordinal) >= 0);
                if (header.Key != null)
                    site = header.Key == "\norigserver=" ? EnumPokerSites.RunItOnce : header.Value;
            }

            switch (site)
            {
                case EnumPokerSites.FullTilt:
                case EnumPokerSites.FullTiltPoker:
                    return new PokerSiteReaders.PokerSiteReader(site);
                case EnumPokerSites.GGN:
                case EnumPokerSites.Ggnetwork:
                    return new PokerSiteParsers.GgnHandParser(site);
                case EnumPokerSites.RunItOnce:
                    return new RunItOnceParsers.RunItOnceHandHistoryParser(site);
                case EnumPokerSites.BetOnline:
                case EnumPokerSites.BetOnlinePokerLight:
                    return new IPokerParsers.IPokerHandHistoryParser(site);
                case EnumPokerSites.IvyPoker:
                case EnumPokerSites.PokerKai:
                case EnumPokerSites.Sportsbook:
                case EnumPokerSites.PokerMasters:
                case EnumPokerSites.CoolCat:
                case EnumPokerSites.PlayPokerAsia:
                case EnumPokerSites.CarbonPoker:
                case EnumPokerSites.IdnPoker:
                case EnumPokerSites.GoldNuggetPK:
                case EnumPokerSites.BetAnySite:
                    return new RoomMappedParsers.RoomMappedHandHistoryParser(site);
                case EnumPokerSites.BossMedia:
                case EnumPokerSites.BossNetwork:
                    return new BossMediaParser.BossMediaHandParser();
                case EnumPokerSites.WinningPokerNetwork:
                case EnumPokerSites.WPN:
                    return new WinningPokerNetwork.WinningPokerParser();
                case EnumPokerSites.Adda52:
                    return new PokerHandParsers.Adda52HandParser(site);
                case EnumPokerSites.Horizon:
                    return new HorizonHandHistoryParser.HorizonHandParser();
                case EnumPokerSites.PartyPoker:
                case EnumPokerSites.PartyPokerES:
                case EnumPokerSites.PartyPokerEurope:
                case EnumPokerSites.PartyPokerI:
                case EnumPokerSites.PartyPokerUS:
                    return new PartyPoker.Parsing.PartyPokerParser(site);
                case EnumPokerSites.Pocket52:
                    return new Pocket52ParserImpl();
                case EnumPokerSites.IPoker:
                    return new IPokerParsing.IPokerHandParser();
                case EnumPokerSites.Ignition:
                case EnumPokerSites.Bodog:
                case EnumPokerSites.Bovada:
                    return GetSiteFileParser(site);
                case EnumPokerSites.iPokerNetwork:
                case EnumPokerSites.Bwin:
                case EnumPokerSites.Everleaf:
                case EnumPokerSites.Microgaming:
                case EnumPokerSites.Merge:
                case EnumPokerSites.Revolution:
                case EnumPokerSites.RedDragon:
                    return GetCommonSiteParser(site);
                default:
                    return new HandHistoryParsers.HandHistoryParserBase(site);
            }
        }

        /// <summary>The parser of the Ignition family's own files.</summary>
        protected virtual IHandHistoryParser GetSiteFileParser(EnumPokerSites site)
        {
            return new IgnitionSites.IgnitionSite(site);
        }

        /// <summary>The parser of the sites sharing the iPoker-style format.</summary>
        protected virtual IHandHistoryParser GetCommonSiteParser(EnumPokerSites site)
        {
            return new SiteCommon.CommonSiteBase(site);
        }
    }
}
