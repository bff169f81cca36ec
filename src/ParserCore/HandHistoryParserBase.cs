using LeakBuster.Common.Extensions;
using LeakBuster.Entities;

namespace ParserCore
{
    /// <summary>
    /// The text-format parser the site parsers of this family build on: the base's parsing with
    /// the site, the hand-start markers and the two hooks some sites add.
    /// </summary>
    internal class HandHistoryParserBase : HandHistoryParsers.HandHistoryParserBase
    {
        public HandHistoryParserBase(EnumPokerSites site = EnumPokerSites.PokerStars, bool strictBuyin = false) : base(site, strictBuyin)
        {
        }

        /// <summary>The name patterns of the site's hand-history files.</summary>
        protected virtual string[] GetFilePatterns()
        {
            return new string[0];
        }

        protected virtual bool IsAnteLine(string line)
        {
            return line.ContainsIgnoreCase("ante");
        }
    }
}
