/*
 * Holds serialized snapshots of leak reports from several sources and answers leak queries for the
 * filters that are current right now. Each list holds records tagged with a date filter and a
 * stake filter. Every query fetches the current filters from the service locator and uses only the
 * last matching record of a list. CollectLeaks merges the leaks from all lists and keeps only the
 * losing ones, which the public methods count, cap for trial licenses or return per position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using App.Messages;
using Filtering;
using FilterContracts;
using LeakBuster.Models;
using LeakCollections;
using LeakContracts;
using LeakListContracts;
using LicenseChecks;
using Microsoft.Practices.ServiceLocation;
using ProtoBuf;
using SettingsStorage;
using StakeContracts;
using StakeModels;
using Position = LeakBuster.Models.Position;

namespace Reporting.Leaks
{
    [ProtoContract]
    internal sealed class LeakSummary
    {
        /// <summary>
        /// Resolved once in the constructor; every trial check reads IsTrial from it on each call.
        /// </summary>
        private readonly ILicenseService licenseService;

        /// <summary>
        /// Maximum number of leaks kept per importance level under a trial license. Every
        /// importance that reaches the grouping in GetTrialLeaks must be a key here, otherwise the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        private static readonly ReadOnlyDictionary<LeakImportance, int> TrialLeakLimits = new ReadOnlyDictionary<LeakImportance, int>(new Dictionary<LeakImportance, int>
        {
            { LeakImportance.Critical, 2 },
            { LeakImportance.VeryImportant, 2 },
            { LeakImportance.Important, 4 },
            { LeakImportance.SomeWhatImportant, 4 },
            { LeakImportance.NeedsAttention, 6 }
        });

        /// <summary>
        /// Serialized with the summary but not read by any query here; matching always uses the
        /// filters resolved from the service locator.
        /// </summary>
        [ProtoMember(1)]
        public IDateHandFilter PlayerKey { get; set; }

        [ProtoMember(2)]
        public IStakeHandFilter ChampionKey { get; set; }

        [ProtoMember(3)]
        public List<MostPlayedSettings> SeasonRecords { get; set; }

        [ProtoMember(4)]
        public List<StakeLevelStats> PositionRecords { get; set; }

        [ProtoMember(5)]
        public List<LeakList> QueueRecords { get; set; }

        [ProtoMember(6)]
        public List<LeakListMessage> RoleRecords { get; set; }

        [ProtoMember(7)]
        public List<LeakContract> ItemRecords { get; set; }

        [ProtoMember(8)]
        public List<App.Messages.ColdCallLeakReport> TierRecords { get; set; }

        [ProtoMember(9)]
        public List<LeakReports.PostflopLeakReport> PatchRecords { get; set; }

        [ProtoMember(10)]
        public SelvoLio.SelvoLioType RepositoryType { get; set; }

        [ProtoMember(11)]
        public string RepositoryName { get; set; }

        /// <summary>
        /// Starts every list empty so the queries below can call Where and Clear without null
        /// checks.
        /// </summary>
        public LeakSummary()
        {
            licenseService = ServiceLocator.Current.GetInstance<ILicenseService>();
            SeasonRecords = new List<MostPlayedSettings>();
            PositionRecords = new List<StakeLevelStats>();
            QueueRecords = new List<LeakList>();
            RoleRecords = new List<LeakListMessage>();
            ItemRecords = new List<LeakContract>();
            TierRecords = new List<App.Messages.ColdCallLeakReport>();
            PatchRecords = new List<LeakReports.PostflopLeakReport>();
        }

        /// <summary>
        /// A record matches only when both its hand filter and its stake filter are equivalent to
        /// the given ones; records are compared by equivalence, not by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MatchesKeys(FilteredRecord record, IDateHandFilter handFilter, IStakeHandFilter stakeFilter) 
		{
			return record.HandFilter.IsEquivalentTo(handFilter) && record.StakeFilter.IsEquivalentTo(stakeFilter);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Leak> GetTrialLeaks()
        {
            // Without a trial license the full filtered list from CollectLeaks comes back
            // unchanged.
            List<Leak> list = CollectLeaks();
            if (licenseService.IsTrial)
            {
                // Groups leaks by importance, sorts each group by BB100 ascending so the largest
                // losses come first, and keeps as many as TrialLeakLimits allows. For example,
                // five Critical leaks at -9, -4, -7, -1 and -2 BB100 leave -9 and -7.
                return (from leaks in from leak in list
                                      group leak by leak.Importance
                        select (from p in leaks
                                orderby p.BB100
                                select p).Take(TrialLeakLimits[leaks.Key])).SelectMany((IEnumerable<Leak> leaks) => leaks).ToList();
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CountLeaks(Func<Leak, bool> predicate)
        {
            // Runs a full CollectLeaks on every call, with no trial cap, so the count can exceed
            // what GetTrialLeaks returns for a trial user.
            return CollectLeaks().Count(predicate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<StatLeak> GetStatLeaks()
        {
            IDateHandFilter playerKey = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            IStakeHandFilter championKey = ServiceLocator.Current.GetInstance<IStakeHandFilter>();
            List<StatLeak> list = new List<StatLeak>();
            // If several season records match the current filters, the most recently added one
            // wins.
            MostPlayedSettings settings = (from x in SeasonRecords
                                           where MatchesKeys(x, playerKey, championKey)
                                           select x).LastOrDefault();
            if (settings == null)
            {
                return list;
            }
            if (licenseService.IsTrial)
            {
                List<Leak> trialLeaks = GetTrialLeaks();
                // Leaks that CollectLeaks would drop (default importance or non-negative BB100)
                // are kept here, so a trial user still sees non-losing stats.
                var source = from leak in settings.Config.Leaks
                             where leak.Importance == default(LeakImportance) || leak.BB100 >= 0.0
                             select leak;
                // The join uses the leaks' equality to keep only the losing leaks that survived
                // the trial cap. It yields one row per equal pair, so duplicates in trialLeaks
                // repeat a leak.
                var enumerable = from leak in settings.Config.Leaks
                                 join trialLeak in trialLeaks on leak equals trialLeak
                                 select leak;
                // Capped losing leaks come first, then the non-losing ones. Cast throws
                // InvalidCastException if any leak is not a StatLeak.
                list.AddRange(enumerable.Concat(source).Cast<StatLeak>());
                return list;
            }
            list.AddRange(settings.Config.Leaks.Cast<StatLeak>());
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<StatLeak> GetStatLeaksForPosition(Position position)
        {
            IDateHandFilter playerKey = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            IStakeHandFilter championKey = ServiceLocator.Current.GetInstance<IStakeHandFilter>();
            List<StatLeak> list = new List<StatLeak>();
            LeakSummaries.LeakSummary positionSummary;
            // Returns an empty list both when no stake record matches and when the matching record
            // has no entry for the requested position.
            StakeLevelStats stakeStats = PositionRecords.LastOrDefault(x => MatchesKeys(x, playerKey, championKey));
            if (stakeStats == null || !stakeStats.PositionStats.TryGetValue(position, out positionSummary))
            {
                return list;
            }
            if (licenseService.IsTrial)
            {
                List<Leak> trialLeaks = GetTrialLeaks();
                // Same trial handling as GetStatLeaks, applied to one position's leaks. The cap
                // still comes from GetTrialLeaks over every source, not from this position alone.
                var source = from leak in positionSummary.Leaks
                             where leak.Importance == default(LeakImportance) || leak.BB100 >= 0.0
                             select leak;
                var enumerable = from leak in positionSummary.Leaks
                                 join trialLeak in trialLeaks on leak equals trialLeak
                                 select leak;
                list.AddRange(enumerable.Concat(source).Cast<StatLeak>());
                return list;
            }
            list.AddRange(positionSummary.Leaks.Cast<StatLeak>());
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetLastMatchCount()
        {
            IDateHandFilter playerKey = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            IStakeHandFilter championKey = ServiceLocator.Current.GetInstance<IStakeHandFilter>();
            // The query is deferred, so Any and Last each enumerate SeasonRecords and run
            // MatchesKeys again.
            IEnumerable<MostPlayedSettings> source = from x in SeasonRecords
                                                     where MatchesKeys(x, playerKey, championKey)
                                                     select x;
            if (source.Any())
            {
                return source.Last().Config.HandCount;
            }
            // Zero means that no season record matches the current filters.
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLastWinrate()
        {
            IDateHandFilter playerKey = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            IStakeHandFilter championKey = ServiceLocator.Current.GetInstance<IStakeHandFilter>();
            IEnumerable<MostPlayedSettings> source = from x in SeasonRecords
                                                     where MatchesKeys(x, playerKey, championKey)
                                                     select x;
            if (source.Any())
            {
                return source.Last().Config.Winrate;
            }
            // Returns 0.0 when nothing matches, which looks the same as a real winrate of zero.
            return 0.0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Empties every record list but leaves PlayerKey and ChampionKey as they are.
            SeasonRecords.Clear();
            PositionRecords.Clear();
            QueueRecords.Clear();
            RoleRecords.Clear();
            ItemRecords.Clear();
            TierRecords.Clear();
            PatchRecords.Clear();
            // Loads the settings store again to pick up the configured repository type, so Reset
            // depends on the store being registered.
            RepositoryType = ServiceLocator.Current.GetInstance<ISettingsStore>().Load().RepositoryType;
            RepositoryName = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Leak> CollectLeaks()
        {
            IDateHandFilter playerKey = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            IStakeHandFilter championKey = ServiceLocator.Current.GetInstance<IStakeHandFilter>();
            List<Leak> list = new List<Leak>();
            // Each source contributes only its last record matching the current filters. Older
            // matching records are ignored.
            MostPlayedSettings settings = SeasonRecords.Where(x => MatchesKeys(x, playerKey, championKey)).LastOrDefault();
            if (settings != null)
            {
                list.AddRange(settings.Config.Leaks);
            }
            IEnumerable<StakeLevelStats> source = PositionRecords.Where(x => MatchesKeys(x, playerKey, championKey));
            if (source.Any())
            {
                // A stake record adds the leaks of every position it holds, flattened in the
                // dictionary's enumeration order.
                list.AddRange(source.Last().PositionStats.Select((KeyValuePair<Position, LeakSummaries.LeakSummary> x) => x.Value).SelectMany((LeakSummaries.LeakSummary x) => x.Leaks));
            }
            IEnumerable<LeakList> matchingQueueRecords = QueueRecords.Where(x => MatchesKeys(x, playerKey, championKey));
            if (matchingQueueRecords.Any())
            {
                list.AddRange(matchingQueueRecords.Last().Leaks);
            }
            IEnumerable<LeakListMessage> matchingRoleRecords = RoleRecords.Where(x => MatchesKeys(x, playerKey, championKey));
            if (matchingRoleRecords.Any())
            {
                list.AddRange(matchingRoleRecords.Last().Leaks);
            }
            IEnumerable<LeakContract> matchingItemRecords = ItemRecords.Where(x => MatchesKeys(x, playerKey, championKey));
            if (matchingItemRecords.Any())
            {
                list.AddRange(matchingItemRecords.Last().Leaks);
            }
            IEnumerable<App.Messages.ColdCallLeakReport> matchingTierRecords = TierRecords.Where(x => MatchesKeys(x, playerKey, championKey));
            if (matchingTierRecords.Any())
            {
                list.AddRange(matchingTierRecords.Last().Leaks);
            }
            IEnumerable<LeakReports.PostflopLeakReport> matchingPatchRecords = PatchRecords.Where(x => MatchesKeys(x, playerKey, championKey));
            if (matchingPatchRecords.Any())
            {
                list.AddRange(matchingPatchRecords.Last().Leaks);
            }
            // Keeps only leaks with a non-default importance and a negative BB100. For example, a
            // Critical leak at -3.5 is kept, while one at 0.0 or with default importance is
            // dropped.
            return (from leak in list
                    where leak.Importance != default(LeakImportance) && leak.BB100 < 0.0
                    select leak).ToList();
        }
    }
}
