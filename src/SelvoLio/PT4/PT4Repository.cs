using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using HandHistories.Objects.Hand;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Entities;
using Microsoft.Practices.ServiceLocation;
using SelvoLio.Stats;
using ILeakBusterHand = SelvoLio.ILeakBusterHand;
using ILeakBusterStat = SelvoLio.ILeakBusterStat;
using ISelvoLio = SelvoLio.ISelvoLio;

namespace SelvoLio.PT4
{
    /// <summary>
    /// Implements a LeakBuster Repository for PT4
    /// </summary>
    public class PT4Repository : ISelvoLio
    {
        /// <summary>
        /// Maps the PT4 site id to the parser's site enum. Only the enum value is used, and the
        /// trailing comments don't always match it. An id missing here makes GetHandHistory throw
        /// LBInternalException.
        /// </summary>
        private static readonly Dictionary<int, EnumPokerSites> PokerSites = new Dictionary<int, EnumPokerSites>
        {
            // Supported sites
            { 100, EnumPokerSites.PartyPoker }, //PartyPoker
            { 200, EnumPokerSites.PartyPokerUS }, //PartyPokerUS
            { 300, EnumPokerSites.PartyPokerI }, //PartyPokerI
            { 400, EnumPokerSites.PokerStars }, //PokerStars
            { 700, EnumPokerSites.BetOnline }, //BetOnline
            { 900, EnumPokerSites.FullTilt }, //FullTiltPoker
            { 1200, EnumPokerSites.Merge }, //Merge
            { 2200, EnumPokerSites.Microgaming }, //Microgaming
            { 2400, EnumPokerSites.IPoker }, //iPoker
            { 2700, EnumPokerSites.Bwin }, //Bwin
            { 2900, EnumPokerSites.PKR }, //PKR
            { 3100, EnumPokerSites.PKRItaliano }, //PKRItaliano
            { 3200, EnumPokerSites.Pacific }, //Pacific
            { 3400, EnumPokerSites.Revolution }, //Revolution
            { 3500, EnumPokerSites.PartyPokerEurope }, //PartyPokerEurope
            { 3600, EnumPokerSites.Everleaf }, //Everleaf
            { 3700, EnumPokerSites.iPokerNetwork }, //Carbon
            { 3900, EnumPokerSites.PartyPokerES }, //PKRSpanish
            { 4000, EnumPokerSites.Winamax }, //WPN
            { 4300, EnumPokerSites.BetSoft }, //Merge
            { 4700, EnumPokerSites.BetOnlinePokerLight }, //BetOnlinePokerLight
            { 6600, EnumPokerSites.PKREurope }, //PKREurope
            { 7200, EnumPokerSites.CoinPoker }, //CoinPoker
        };

        
        /// <summary>
        /// Gets the current player's name
        /// </summary>
        /// <returns>Current player's name</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public string GetCurrentPlayerName()
        {
            // The query returns a tuple, and only its first item is the name.
            return Data.PlayerRepository.GetInstance().ReloadCurrentPlayer().Item1;
        }

        /// <summary>
        /// Returns the hands for the current player
        /// </summary>
        /// <returns>PT4 hands played by the current player</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerable<ILeakBusterHand> GetCurrentPlayerHands()
        {
            // Deferred: a new LeakBusterHand is built for each row every time the result is
            // enumerated.
            return Data.PlayerRepository.GetInstance().GetCurrentPlayerData().Select(x => new LeakBusterHand(x));
        }

        /// <summary>
        /// Returns the hands for the selected player on the given poker site
        /// </summary>
        /// <param name="playerName">Player name to get hands for</param>
        /// <param name="pokerSiteId">Poker Site ID to get hands for</param>
        /// <param name="lightMode">Whether reduced information should be loaded, to save memory</param>
        /// <returns>PT4 hands played by the given player</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerable<ILeakBusterHand> GetPlayerHands(string playerName, int pokerSiteId, bool lightMode)
        {
            // lightMode is checked per hand, choosing between the reduced HudLeakBusterHand and
            // the full LeakBusterHand. This is also deferred.
            return Data.PlayerRepository.GetInstance().GetPlayerData(playerName, pokerSiteId).Select(x => lightMode ? new HudLeakBusterHand(x) : new LeakBusterHand(x));
        }

        /// <summary>
        /// Gets the hand history text for the specified game number and poker site id
        /// </summary>
        /// <param name="pokerSiteId">Poker Site ID for hand history text to get</param>
        /// <param name="gameNumber">Game Number for hand history text to get</param>
        /// <returns>Hand History Text</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public string GetHandHistoryText(int pokerSiteId, object gameNumber)
        {
            // A null gameNumber throws NullReferenceException here.
            return Data.PlayerRepository.GetInstance().GetPlayerValue(pokerSiteId, gameNumber.ToString());
        }

        /// <summary>
        /// Gets the Hand History for the given game number, parsed into a HandHistory object
        /// </summary>
        /// <param name="pokerSiteId">PokerSite Id</param>
        /// <param name="gameNumber">Game Number of hand</param>
        /// <returns>HandHistory object hydrated with all data about the hand</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public HandHistory GetHandHistory(int pokerSiteId, object gameNumber)
        {
            var handHistory = this.GetHandHistoryText(pokerSiteId, gameNumber);

            // Null or empty text throws ArgumentException before the site id is checked.
            if (string.IsNullOrEmpty(handHistory))
            {
                throw new ArgumentException(String.Format(EncryptedStrings.Get(5504), gameNumber, pokerSiteId));
            }

            EnumPokerSites lbPokerSite;

            if (!PokerSites.TryGetValue(pokerSiteId, out lbPokerSite))
            {
                throw new LBInternalException(new NonLocalizableString(String.Format(EncryptedStrings.Get(5568), pokerSiteId)));
            }

            try
            {
                // The parser factory is resolved by the PT4 repository type's name, and the parser
                // is picked from both the site and the text.
                return
                    ServiceLocator.Current.GetInstance<IHandHistoryParserFactory>(
                        SelvoLioType.PT4.ToString()).GetFullHandHistoryParser(lbPokerSite, handHistory)
                        .ParseFullHandHistory(handHistory, null, true, false);
            }
            catch (Exception e)
            {
                // Logged with the game number and site, then rethrown with "throw;" so the
                // original stack trace is kept.
                LogProvider.Log.Error(this, String.Format(EncryptedStrings.Get(5626), gameNumber, pokerSiteId), e);
                throw;
            }
        }

        /// <summary>
        /// Processes ILeakBusterHands for the specified stat report
        /// </summary>
        /// <param name="playerHands">Player hands to process</param>
        /// <param name="reportQuery">StatReport to process</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<ILeakBusterHand> playerHands, string reportQuery)
        {
            // The report text is parsed again on every call, so nothing carries over between
            // reports.
            var statReport = new StatReport(reportQuery);
            return statReport.ProcessHands(playerHands);
        }

        /// <summary>
        /// Processes a <see cref="StatReport"/> against provided hands.
        /// </summary>
        private class StatReport
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			public StatReport(string reportStatLines)
            {
                // A null or empty report definition throws ArgumentNullException.
                if (string.IsNullOrEmpty(reportStatLines))
                {
                    throw new ArgumentNullException(EncryptedStrings.Get(396138));
                }

                LogProvider.Log.Info(reportStatLines);

                StatGroups = new List<string>();
                StatGroupHands = new List<string>();
                Stats = new List<StatBase>();

                // Splits on '\n' only. A trailing '\r' is removed later by Trim.
                foreach (var statReportLine in reportStatLines.Split('\n'))
                {
                    // The program's stat presets send "Stats: Stat.X, ...": Stat.X is this namespace's
                    // stat class StatX, and a name with no class is skipped.
                    if (statReportLine.StartsWith("Stats:"))
                    {
                        foreach (var statName in statReportLine.Substring(6).Split(','))
                        {
                            var type = Assembly.GetExecutingAssembly().GetType(typeof(StatReport).Namespace + "." + statName.Trim().Replace(".", string.Empty));
                            if (type != null && Activator.CreateInstance(type) is StatBase stat)
                            {
                                Stats.Add(stat);
                                StatGroupHands.Add(type.FullName);
                            }
                        }
                    }

                    // Lines without '=' are ignored. Only the first '=' splits, so a value may
                    // itself contain '='.
                    var eqIndex = statReportLine.IndexOf('=');

                    if (eqIndex >= 0)
                    {
                        var key = statReportLine.Substring(0, eqIndex).Trim();
                        var val = statReportLine.Substring(eqIndex + 1).Trim();

                        // Each listed class is looked up in this assembly. Unknown types and types
                        // not deriving from StatBase are skipped silently, and constructor
                        // failures are logged and skipped. Stats and StatGroupHands are only added
                        // to together, so the same index refers to the same stat in both.
                        if (key.Equals(EncryptedStrings.Get(396164)))
                        {
                            var executingAssembly = Assembly.GetExecutingAssembly();
                            foreach (var statClassName in val.Split(','))
                            {
                                try
                                {
                                    var statNamespace = GetStatNamespace(statClassName);
                                    var type = executingAssembly.GetType(statNamespace);
                                    if (type != null)
                                    {
                                        if (Activator.CreateInstance(type) is StatBase stat)
                                        {
                                            Stats.Add(stat);
                                            StatGroupHands.Add(statNamespace);
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    LogProvider.Log.Error(this, EncryptedStrings.Get(396178) + statClassName, e);
                                }
                            }
                        }
                        else if (key.Equals(EncryptedStrings.Get(396228)))
                        {
                            // Group names are not checked here. GetStatGroup needs each of them to
                            // also appear among the loaded stats.
                            foreach (var statGroup in val.Split(','))
                            {
                                var statNamespace = GetStatNamespace(statGroup);
                                StatGroups.Add(statNamespace);
                            }
                        }
                        else if (key.Equals(EncryptedStrings.Get(396252)))
                        {
                            // Compared in lower case. Any other value throws, stopping the whole
                            // report.
                            var reportType = val.ToLower();
                            if (reportType == EncryptedStrings.Get(396276))
                            {
                                ReportType = CashTournamentType.Cash;
                            }
                            else if (reportType == EncryptedStrings.Get(396288))
                            {
                                ReportType = CashTournamentType.Tournament;
                            }
                            else
                            {
                                throw new Exception(EncryptedStrings.Get(396312));
                            }
                        }
                        else if (key.Equals(EncryptedStrings.Get(396406)))
                        {
                            // Only a case-insensitive match sets Tournament. Any other value
                            // leaves StatType unchanged.
                            if (val.Equals(EncryptedStrings.Get(396288), StringComparison.OrdinalIgnoreCase))
                            {
                                StatType = StatTypes.Tournament;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// List of groups of stats this report will output.
            /// </summary>
            public List<string> StatGroups { get; set; }

            /// <summary>
            /// List of groups of stat names this report will output.
            /// </summary>
            public List<string> StatGroupHands { get; set; }

            /// <summary>
            /// List of individual stat instances to calculate for each hand.
            /// </summary>
            public List<StatBase> Stats { get; set; }
            
            /// <summary>
            /// Whether the report is for cash or tournaments.
            /// </summary>
            public CashTournamentType ReportType { get; set; }

            /// <summary>
            /// What types of stat to load.
            /// </summary>
            public StatTypes StatType { get; set; }

            /// <summary>
            /// Takes a list of hands and outputs a report.
            /// </summary>
            /// <param name="handList">Hands to look at.</param>
            /// <returns>A stat report.</returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
			public List<Tuple<string, List<ILeakBusterStat>>> ProcessHands(IEnumerable<ILeakBusterHand> handList)
            {
                // A null hand list throws ArgumentNullException.
                if (handList == null)
                {
                    throw new ArgumentNullException(EncryptedStrings.Get(396426));
                }

                // FilterHands is deferred, so the filter runs as the hands are enumerated.
                var filteredHands = this.FilterHands(handList);

                var firstFilteredHand = filteredHands.FirstOrDefault();

                var listStats = new Dictionary<string, List<StatBase>>();
                foreach (var hand in filteredHands)
                {
                    this.ProcessHand(hand, listStats);
                }

                // Each group key is paired with its own list of stat instances, cast to the
                // interface.
                return listStats.Select(kvp => new Tuple<string, List<ILeakBusterStat>>(kvp.Key, kvp.Value.Select(x => (ILeakBusterStat)x).ToList())).ToList();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			private void ProcessHand(ILeakBusterHand hand, Dictionary<string, List<StatBase>> listStats)
            {
                var statGroup = this.GetStatGroup(hand);
                // The first hand of a new group clones every stat in Stats, so each group keeps
                // its own counters.
                if (!listStats.ContainsKey(statGroup))
                {
                    var newList = new List<StatBase>();

                    foreach(var stat in Stats)
                    {
                        newList.Add((StatBase)stat.Clone());
                    }

                    listStats.Add(statGroup, newList);
                }

                // Every stat in the hand's group is fed the hand, including stats also used for
                // grouping.
                foreach (var stat in listStats[statGroup])
                {
                    stat.ProcessPlayerHand(hand);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			private string GetStatGroup(ILeakBusterHand hand)
            {
                // With no groups, every hand falls into one group whose key is the empty string.
                if (StatGroups.Count == 0)
                {
                    return string.Empty;
                }

                var sb = new StringBuilder();
                foreach (var statGroup in StatGroups)
                {
                    // IndexOf returns -1 for a group that isn't also a loaded stat; that group is
                    // skipped.
                    var statId = StatGroupHands.IndexOf(statGroup);
                    if (statId < 0) continue;
                    // The group key comes from the shared instance in Stats, read right after this
                    // hand is fed to it, not from a per-group clone.
                    Stats[statId].ProcessPlayerHand(hand);

                    if (sb.Length > 0)
                    {
                        // The separator goes only between entries, so with two groups the key is
                        // value1, separator, value2.
                        sb.Append(EncryptedStrings.Get(230566));
                    }

                    // A null value adds nothing, but its separator is still written, which keeps
                    // key positions aligned.
                    if (Stats[statId].Value != null)
                    {
                        sb.Append(Stats[statId].Value.ToString());
                    }
                }

                return sb.ToString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			private IEnumerable<ILeakBusterHand> FilterHands(IEnumerable<ILeakBusterHand> playerHands)
            {
                // Only hands whose IsTourney matches the report type are kept. Without a report
                // type line, ReportType keeps its default value.
                var isTournament = ReportType == CashTournamentType.Tournament;
                return playerHands.Where(x => x.IsTourney == isTournament);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
			private string GetStatNamespace(string statName)
            {
                // Names are trimmed. A name without the prefix gets a fixed namespace prepended. A
                // name with the prefix has every occurrence of it replaced.
                statName = statName.Trim();
                if (!statName.StartsWith(EncryptedStrings.Get(431160)))
                {
                    return EncryptedStrings.Get(431170) + statName;
                }

                return statName.Replace(EncryptedStrings.Get(431160), EncryptedStrings.Get(431224));
            }
        }
    }
}
