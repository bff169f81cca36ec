using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using HandHistories.Objects.Hand;

namespace SelvoLio
{
    /// <summary>
    /// A contract for reading hands and computing stats from one hand-tracker database.
    /// </summary>
    public interface ISelvoLio
    {
        string GetCurrentPlayerName();
        /// <summary>
        /// Both lookups take the game number as object, so each repository chooses its own key
        /// type.
        /// </summary>
        HandHistory GetHandHistory(int pokerSiteId, object gameNumber);
        string GetHandHistoryText(int pokerSiteId, object gameNumber);
        IEnumerable<ILeakBusterHand> GetCurrentPlayerHands();
        /// <summary>
        /// With lightMode set, the hands returned may have only some fields filled in.
        /// </summary>
        IEnumerable<ILeakBusterHand> GetPlayerHands(string playerName, int pokerSiteId, bool lightMode); // In the XML config file, this is associated mainly with leak report query whether it returns whole hand or certain fields
        /// <summary>
        /// Returns groups of stats, each tagged with a string, for the given report query.
        /// </summary>
        IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<ILeakBusterHand> playerHands, string reportQuery);

    }
}
