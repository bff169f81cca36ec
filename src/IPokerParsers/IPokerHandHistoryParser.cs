/*
 * Parses hands whose text starts at each {"game": marker with the shared base parser, then
 * replaces the stored text with an iPoker-format rendering of the parsed hand.
 */
using System;
using System.Text;
using HandHistories.Objects.Cards;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using Microsoft.Practices.ServiceLocation;
using LeakBuster.Entities;
using HandHistories.Parser.Converters;

namespace IPokerParsers
{
    class IPokerHandHistoryParser : ParserCore.HandHistoryParserBase
    {
        /// <summary>
        /// Defaults to BetOnline with site auto-detection off unless the caller passes other
        /// values.
        /// </summary>
        public IPokerHandHistoryParser(LeakBuster.Entities.EnumPokerSites enumPokerSite = LeakBuster.Entities.EnumPokerSites.BetOnline, bool autoDetectPokerSite = false) 
            : base(enumPokerSite, autoDetectPokerSite)
        {
        }

        private static readonly string[] HandStartMarkers = {
            "{\"game\":"
        };

        protected override string[] GetSplitMarkers()
        {
            return HandStartMarkers;
        }

        public override HandHistory ParseFullHandHistory(string handHistory, string source = null,
            bool isRawHh = false, bool hasThrownException = false)
        {            
            var hh = base.ParseFullHandHistory(handHistory, source, isRawHh, hasThrownException);
            // The converter is resolved from the service locator on every call, so one must be
            // registered before parsing. The base parse runs first because the converter works
            // from the finished HandHistory.
            var converter = ServiceLocator.Current.GetInstance<IHandHistoryToIPokerConverter>();
            hh.FullHandHistoryText = converter.Convert(hh);
            return hh;
        }      
    }
}
