using System.Collections.Generic;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using LeakBuster.Entities;

namespace HandHistories.Parser.Parsers.Base
{
    /// <summary>A parser of one site's hand-history text.</summary>
    public interface IHandHistoryParser
    {
        EnumPokerSites SiteName { get; }

        IEnumerable<string> SplitUpMultipleHands(string rawHandHistories);

        HandHistory ParseFullHandHistory(string handText, string fileName = null, bool rethrowExceptions = false, bool quickParse = false);
    }

    /// <summary>A parser that reads the header of a hand without its actions.</summary>
    public interface IHandHistorySummaryParser
    {
        GameType ParseGameType(string handText);
    }
}
