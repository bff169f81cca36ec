/*
 * Contract for fetching stats keyed by player name for one poker site, and for resetting a cache.
 */
using SelvoLio;
using System.Collections.Generic;

namespace LeakBuster.Models
{
    public interface IStatsProvider
    {
        Dictionary<string, IList<ILeakBusterStat>> GetPlayersStats(IEnumerable<string> players, int pokerSiteId, ISelvoLio leakBusterRepositor);

        void ResetCache();
    }
}
