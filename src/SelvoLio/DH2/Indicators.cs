/*
 * Holds a name-keyed set of DHBaseStat objects and feeds player hands to every one of them. Hands
 * enter through ProcessPlayerHand or ProcessPlayerHands, which run Parallel.ForEach with a capped
 * degree of parallelism and call each stat's ProcessHand, so a single stat may be called from
 * several threads at once. Adding, removing, clearing, resetting and processing all share one
 * lock. Clone builds a fresh instance through the overridable Create and fills it with per-stat
 * clones.
 */
namespace SelvoLio.DH2
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using LeakBuster.Common.Linq;
    using LeakBuster.Common.Log;
    using SelvoLio.DH2.Stats;

    public class Indicators : ICloneable
    {
        /// <summary>
        /// Keys come from DHBaseStat.Name on add, while lookups by Stat use Stat.ToString(), so a
        /// stat is found by enum only when its Name equals that text.
        /// </summary>
        protected readonly Dictionary<string, DHBaseStat> statsCollection;
        /// <summary>
        /// Single monitor shared by the mutating and processing methods; Monitor locks are
        /// reentrant, which lets ProcessPlayerHands call ResetStats while already holding it.
        /// </summary>
        protected readonly object sync;

        public Indicators()
        {
            statsCollection = new Dictionary<string, DHBaseStat>();
            sync = new object();
        }

        public DHBaseStat this[string statName]
        {
            get
            {
                // An unknown name gives null; a null name makes TryGetValue throw
                // ArgumentNullException.
                if (!statsCollection.TryGetValue(statName, out var dhbaseStat))
                {
                    return null;
                }

                return dhbaseStat;
            }
        }

        public DHBaseStat this[Stat stat] => this[stat.ToString()];

        public int StatsCount
        {
            get
            {
                return statsCollection.Count;
            }
        }

        public virtual bool ContainsStat(Stat stat)
        {
            return ContainsStat(stat.ToString());
        }

        public virtual bool ContainsStat(string statName)
        {
            return statsCollection.ContainsKey(statName);
        }

        public virtual T GetStatValue<T>(string statName)
        {
            // Both null and empty names throw ArgumentNullException.
            if (string.IsNullOrEmpty(statName))
            {
                throw new ArgumentNullException(nameof(statName), "Provided stat name is null.");
            }
            
            var stat = this[statName];
            if (stat == null)
            {
                // An absent stat yields default(T), for example 0 for int, which looks the same as
                // a stored zero.
                return default(T);
            }

            // This is an unboxing cast, so T must match the boxed type exactly: reading
            // BigBlindsPer100Stat's decimal Value as double throws InvalidCastException.
            return (T)stat.Value;
        }

        public virtual T GetStatValue<T>(Stat stat)
        {
            return GetStatValue<T>(stat.ToString());
        }

        public virtual void ProcessPlayerHands(IEnumerable<DHPlayerHand> playerHands)
        {
            ProcessPlayerHands(playerHands, CancellationToken.None);
        }

        public virtual void ProcessPlayerHand(DHPlayerHand playerHand)
        {
            ProcessPlayerHand(playerHand, CancellationToken.None);
        }

        /// <summary>
        /// A null hand is skipped; otherwise the stats, not hands, are spread over threads, and a
        /// cancellation exception reaches the caller because nothing catches it here.
        /// </summary>
        public virtual void ProcessPlayerHand(DHPlayerHand playerHand, CancellationToken cancellationToken)
        {
            if (playerHand == null)
            {
                return;
            }

            lock (sync)
            {
                var options = GetParallelOptions(cancellationToken);
                Parallel.ForEach(statsCollection, options, stat => stat.Value.ProcessHand(playerHand));
                
            }
        }

        public virtual void ProcessPlayerHands(IEnumerable<DHPlayerHand> playerHands, CancellationToken cancellationToken)
        {
            lock (sync)
            {
                if ((statsCollection.Count == 0) || (playerHands == null) || (playerHands.Any() == false))
                {
                    return;
                }
                
                var options = GetParallelOptions(cancellationToken);
                try
                {
                    // Hands are spread over threads and each walks all stats in turn, so one stat
                    // receives ProcessHand concurrently from several threads.
                    Parallel.ForEach(playerHands, options, playerHand =>
                    {
                        foreach (var stat in statsCollection.Values)
                        {
                            stat.ProcessHand(playerHand);
                        }
                    });
                }
                catch (OperationCanceledException)
                {
                    // After a cancel the stats hold only part of the batch, so all are reset,
                    // which also drops totals from earlier batches.
                    LogProvider.Log.Info(this, $"{nameof(ProcessPlayerHands)} operation is canceled.");
                    ResetStats();
                }
            }
        }

        public virtual int AddStat(DHBaseStat stat)
        {
            if (stat == null)
            {
                return 0;
            }

            return AddStats(new DHBaseStat[] { stat });
        }

        public virtual int AddStats(IEnumerable<DHBaseStat> stats)
        {
            return AddStats(stats, CancellationToken.None);
        }
        
        /// <summary>
        /// Null entries and names already present, whether stored or earlier in the same input, are
        /// skipped; the first stat with a name wins and the return counts only stats stored.
        /// </summary>
        public virtual int AddStats(IEnumerable<DHBaseStat> stats, CancellationToken cancellationToken)
        {
            if (stats == null)
            {
                return 0;
            }

            lock (sync)
            {
                int count = 0;
                foreach (var stat in stats)
                {
                    if ((stat != null) && (statsCollection.ContainsKey(stat.Name) == false))
                    {
                        statsCollection[stat.Name] = stat;
                        ++count;
                    }
                }

                return count;
            }
        }

        public virtual int RemoveStats(IEnumerable<Stat> stats)
        {
            if (stats == null)
            {
                return 0;
            }

            return RemoveStats(stats.Select(x => x.ToString()));
        }

        public virtual int RemoveStats(IEnumerable<string> statsNames)
        {
            if (statsNames == null)
            {
                return 0;
            }

            lock (sync)
            {
                int count = 0;
                foreach (var statName in statsNames)
                {
                    if (string.IsNullOrEmpty(statName) == false)
                    {
                        statsCollection.Remove(statName);
                        // Counts every non-empty name passed, whether or not it was stored, so
                        // removing "A" twice returns 2.
                        ++count;
                    }
                }

                return count;
            }
        }

        public virtual int RemoveStats(IEnumerable<DHBaseStat> stats)
        {
            if (stats == null)
            {
                return 0;
            }

            return RemoveStats(stats.Select(x => x.Name));
        }

        public virtual void ClearStats()
        {
            lock (sync)
            {
                statsCollection.Clear();
            }
        }

        /// <summary>
        /// Keeps the stats but calls Reset on each, unlike ClearStats which removes them.
        /// </summary>
        public virtual void ResetStats()
        {
            lock (sync)
            {
                if (statsCollection.Count == 0)
                {
                    return;
                }
                
                statsCollection.Values.ForEach(stat => stat.Reset());
            }
        }

        public virtual object Clone()
        {
            var indicators = Create();
            // Create may be overridden to prefill stats, so the new instance is emptied before
            // receiving clones of this one's stats.
            indicators.statsCollection.Clear();
            foreach (var stat in statsCollection)
            {
                indicators.statsCollection.Add(stat.Key, stat.Value.Clone());
            }
            
            return indicators;
        }

        protected virtual ParallelOptions GetParallelOptions(CancellationToken cancellationToken)
        {
            // Leaves two processors free with a floor of one: 8 processors give 6, while 1 to 3
            // give 1.
            return new ParallelOptions
            {
                MaxDegreeOfParallelism = Math.Max(1, Environment.ProcessorCount - 2),
                CancellationToken = cancellationToken
            };
        }

        /// <summary>
        /// Subclasses override this so Clone returns an instance of their own type.
        /// </summary>
        protected virtual Indicators Create()
        {
            return new Indicators();
        }
    }
}
