/*
 * Gathers preflop stats for many players on one site. Each player is served from an in-memory
 * cache when possible; otherwise the player's hands are loaded and processed on a separate
 * long-running task. Every task writes into one shared concurrent result map and also fills the
 * cache. The calling thread blocks until all tasks finish, then copies the map into a plain
 * dictionary. The cache lives as long as the provider and is keyed on player name plus site id,
 * and ResetCache empties it.
 */
using LeakBuster.Models;
using SelvoLio;
using PresetCatalog;
using ProtoBuf;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LeakBuster.Models
{
    public class StatsProvider : IStatsProvider
    {
        private readonly ConcurrentDictionary<CacheKey, IList<ILeakBusterStat>> statsCache;

        public Dictionary<string, IList<ILeakBusterStat>> GetPlayersStats(IEnumerable<string> players, int pokerSiteId, ISelvoLio selvoLio)
        {
            // Built once per call, so all tasks share one repository, site id, request id and
            // result map.
            var context = new
            {
                repository = selvoLio,
                siteId = pokerSiteId,
                owner = this,
                requestId = StatPreset.CreatePreflopPreset().ToString(),
                results = new ConcurrentDictionary<string, IList<ILeakBusterStat>>()
            };

            var tasks = new List<Task>();
            foreach (var player in players)
            {
                var scope = new
                {
                    context,
                    playerName = player
                };

                // A new key for each player. The task captures this instance and reuses it when
                // writing to the cache.
                var cacheKey = new CacheKey();
                cacheKey.SetPlayerName(scope.playerName);
                cacheKey.SetSiteId(scope.context.siteId);

                if (statsCache.TryGetValue(cacheKey, out var stats))
                {
                    // ToList copies the cached list, so on a hit the returned entry and the cache
                    // hold different lists. On a miss, both maps receive the same list instance.
                    scope.context.results[scope.playerName] = stats.ToList();
                }
                else
                {
                    var task = Task.Factory.StartNew(() =>
                        {
                            var hands = scope.context.repository.GetPlayerHands(
                                scope.playerName,
                                scope.context.siteId,
                                true);

                            var result = scope.context.repository.ProcessPlayerHands(hands, scope.context.requestId).FirstOrDefault();

                            // When processing yields nothing, the player gets no entry in the
                            // returned dictionary and nothing is cached.
                            if (result == null)
                            {
                                return;
                            }

                            // AddOrUpdate lets a player name that appears twice in the input
                            // overwrite the earlier entry instead of failing. Whichever task
                            // finishes last wins.
                            scope.context.results.AddOrUpdate(
                                scope.playerName,
                                result.Item2,
                                (key, oldStats) => result.Item2);

                            scope.context.owner.statsCache.AddOrUpdate(
                                cacheKey,
                                result.Item2,
                                (key, oldStats) => result.Item2);
                        },
                        TaskCreationOptions.LongRunning | TaskCreationOptions.DenyChildAttach);

                    tasks.Add(task);
                }
            }

            // Blocks the caller. An exception thrown inside any task is rethrown here, wrapped in
            // an AggregateException.
            Task.WhenAll(tasks).Wait();

            return new Dictionary<string, IList<ILeakBusterStat>>(context.results);
        }

        public void ResetCache()
            => statsCache.Clear();

        public StatsProvider()
            => statsCache = new ConcurrentDictionary<CacheKey, IList<ILeakBusterStat>>();

        private class CacheKey
        {
            public string GetPlayerName() => playerName;

            public void SetPlayerName(string value) => playerName = value;

            private string playerName;

            public int GetSiteId() => siteId;

            public void SetSiteId(int value) => siteId = value;

            private int siteId;

            public override bool Equals(object obj) => EqualsKey(obj as CacheKey);

            protected bool EqualsKey(CacheKey other) => other != null && other.GetPlayerName() == GetPlayerName() && other.GetSiteId() == GetSiteId();

            /// <summary>
            /// With a null name, 713 plus null is null, so ?? turns it into 0, and site 5 then
            /// hashes to 0 * 31 + 5 = 5. With a name whose hash is h, the result is (713 + h) * 31
            /// + siteId, wrapping silently on overflow.
            /// </summary>
            public override int GetHashCode() => unchecked((((23 * 31) + GetPlayerName()?.GetHashCode()) ?? 0) * 31 + GetSiteId().GetHashCode());
        }
    }
}
