/*
 * Builds one shared registry of stat prototypes by scanning the assembly that defines DHBaseStat
 * for subclasses carrying DHStatAttribute, keyed by each instance's Name, and hands callers clones
 * so the prototypes themselves are never given out.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace SelvoLio.DH2.Stats
{
    internal class DH2Stats
    {
        #region Implementation

        private static readonly object _syncRoot;

        static DH2Stats()
        {
            _syncRoot = new object();
        }

        private static ConcurrentDictionary<string, DHBaseStat> _dicStats;

        #endregion

        public static void Initialize()
        {
            // Double-checked locking: the unlocked test skips the lock once the registry exists,
            // and the second test inside the lock stops a waiting thread from rebuilding it.
            if (_dicStats != null)
                return;

            lock (_syncRoot)
            {
                if (_dicStats != null)
                    return;
                // ToDictionary throws on two stats with the same Name, which leaves _dicStats null
                // so a later call tries again.
                _dicStats = new ConcurrentDictionary<string, DHBaseStat>(Assembly.GetAssembly(typeof(DHBaseStat)).GetTypes().Select(type => new { type, statAttr = type.GetCustomAttribute<DHStatAttribute>() }).Where(a => a.type.IsSubclassOf(typeof(DHBaseStat)) && a.statAttr != null).Select(a => DHBaseStat.Create(a.type)).ToArray().ToDictionary(x => x.Name, x => x));
            }
        }

        public static DHBaseStat[] GetStats()
        {
            Initialize();
            return _dicStats.Values.Select(x => x.Clone()).ToArray();
        }
    }
}
