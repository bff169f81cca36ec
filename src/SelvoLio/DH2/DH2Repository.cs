/*
 * Loads a player's hands from the DH2 store, parses single hand texts and builds stat reports from
 * hands. Players are found through the name index in Players, and their hands are fetched through
 * the DH2StoreReader singleton; if no player is found, the store is warmed up and the lookup is
 * tried once more. ProcessPlayerHands hands a newline-separated query to DHPlayerHandProcessor,
 * whose constructor reads the columns, groups and cash or tournament type. Its Process method then
 * filters the hands, groups them by key, runs fresh clones of every DH2 stat on each group and
 * maps each requested column to a stat value. Every hand given to ProcessPlayerHands must wrap a
 * DHPlayerHand.
 */
using HandHistories.Objects.Hand;
using HandHistories.Parser.Parsers.Base;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Entities;
using SelvoLio.DH2.Stats;
using SelvoLio.DH2.Stats.Utils;
using SelvoLio.DH2.Storage;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace SelvoLio.DH2
{
    public class DH2Repository : ISelvoLio
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<ILeakBusterHand> GetCurrentPlayerHands()
        {
            // Item1 of the current player's properties is used as the player name and Item2 as the
            // site id, so the current player's hands come only from that site.
            var currentPlayerProperties = DH2StoreReader.Instance.GetUserPropertyForCurrentPlayer();
            // The hand list is fetched here, but each LeakBusterHand wrapper is built only when
            // the result is enumerated.
            return GetAllHandsForPlayer(currentPlayerProperties.Item1, currentPlayerProperties.Item2).Select(x => new LeakBusterHand(x));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurrentPlayerName()
        {
            // The store is read again on every call; nothing is cached here.
            return DH2StoreReader.Instance.GetUserPropertyForCurrentPlayer().Item1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HandHistory GetHandHistory(int pokerSiteId, object gameNumber)
        {
            string handText = this.GetHandHistoryText(pokerSiteId, gameNumber);
            // A null or empty text ends the call with an ArgumentException that names the game
            // number and site id, before any parser is resolved.
            if (string.IsNullOrEmpty(handText))
                throw new ArgumentException(string.Format(Resources.NoHandHistoryFoundErrorMessage, gameNumber, pokerSiteId));

            try
            {
                // The parser factory is resolved by the name of SelvoLioType.DH_20_3. The site id
                // passes through short before it becomes EnumPokerSites, so only its low 16 bits
                // count: 70000 becomes 4464.
                IHandHistoryParser parser = ServiceLocator.Current.GetInstance<IHandHistoryParserFactory>(SelvoLioType.DH_20_3.ToString()).GetFullHandHistoryParser((EnumPokerSites)(int)(short)pokerSiteId, handText);
                return parser.ParseFullHandHistory(handText, null, true, false);
            }
            catch (Exception ex)
            {
                // Any parse failure is logged with the game and site, and the bare throw then
                // rethrows the same exception with its stack intact.
                LBLogExtensions.Error(LogProvider.Log, this, string.Format(Resources.HandHistoryParsingErrorMessageFormat, gameNumber, pokerSiteId), ex);
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHandHistoryText(int pokerSiteId, object gameNumber)
        {
            // The text is returned as the store gives it; GetHandHistory is the caller that
            // rejects an empty result.
            return DH2StoreReader.Instance.GetHandText(pokerSiteId, gameNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<ILeakBusterHand> GetPlayerHands(string playerName, int pokerSiteId, bool lightMode)
        {
            // A site id of 0 makes GetPlayerNameKeys search every site. lightMode chooses
            // HudLeakBusterHand over LeakBusterHand for each hand as the result is enumerated.
            return GetAllHandsForPlayer(playerName, (short)pokerSiteId).Select(x => lightMode ? new HudLeakBusterHand(x) : new LeakBusterHand(x));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<ILeakBusterHand> playerHands, string reportQuery)
        {
            // The constructor throws on a null or empty query, and it throws on an unsupported
            // ListReportType, before any hand is touched.
            var processor = new DHPlayerHandProcessor(reportQuery);
            // GetPlayerHand runs lazily, so a hand that does not wrap a DHPlayerHand raises its
            // error inside Process, once grouping enumerates the hands.
            return processor.Process(playerHands.Select(this.GetPlayerHand));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DHPlayerHand GetPlayerHand(ILeakBusterHand player)
        {
            // The as cast yields null for any other wrapped type, and that becomes an internal
            // error instead of a later null reference.
            var playerHand = player.OriginalHand as DHPlayerHand;
            if (playerHand is null)
                throw new LBInternalException(new NonLocalizableString(Resources.InvalidPlayerHandErrorMessage));

            return playerHand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<DHPlayerHand> GetAllHandsForPlayer(string playerName, short? pokerSiteId)
        {
            var playerNameKeys = this.GetPlayerNameKeys(playerName, pokerSiteId);
            // An empty match may mean the Players index is not loaded yet, so the store is warmed
            // up and the lookup is repeated once. A second miss passes an empty id sequence on to
            // GetPlayerObject.
            if (playerNameKeys.Count == 0)
            {
                LBLogExtensions.Warn(LogProvider.Log, this, string.Format(Resources.PlayerHandsNotFoundWarningMessage, playerName, pokerSiteId));

                DH2StoreReader.Instance.WarmUp();
                playerNameKeys = this.GetPlayerNameKeys(playerName, pokerSiteId);
            }

            // Only the Id of each matched Player is passed to the store, which returns the hand
            // objects for those ids.
            return DH2StoreReader.Instance.GetPlayerObject(playerNameKeys.Select(x => x.Id));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Player> GetPlayerNameKeys(string playerName, short? pokerSiteId)
        {
            List<Player> playerNameKeys = new List<Player>();

            // A site id that is given and nonzero selects one exact key, "name|site". Player
            // "Hero" on site 3 looks up "Hero|3", so at most one player matches.
            if (pokerSiteId.HasValue && pokerSiteId != 0)
            {
                Player playerNameKey;
                string key = $"{playerName}|{pokerSiteId.Value}";
                if (Players.Instance.Get().Players.TryGetValue(key, out playerNameKey))
                {
                    playerNameKeys.Add(playerNameKey);
                }
            }
            else
            {
                // With no site, the name index gives the keys of this name on every site, and each
                // key is then resolved in Players.
                List<string> playerKeys;
                if (Players.Instance.Get().PlayerNameToPlayers.TryGetValue(playerName, out playerKeys))
                {
                    foreach (string playerKey in playerKeys)
                    {
                        Player player;
                        // A key listed in the name index but missing from Players is skipped, so
                        // the result may hold fewer players than the index lists.
                        if (Players.Instance.Get().Players.TryGetValue(playerKey, out player))
                        {
                            playerNameKeys.Add(player);
                        }
                    }
                }
            }

            return playerNameKeys;
        }

        private class DHPlayerHandProcessor
        {
            /// <summary>
            /// Maps a report column name to the name under which Indicators holds that stat; "TP"
            /// maps to HandTotalProfitCollect. GetLeakBusterStat checks this table before it tries
            /// the "Stat." form.
            /// </summary>
            private static readonly Dictionary<string, string> DictionaryString = new Dictionary<string, string>
            {
                {nameof(DHBaseStat.DBR), nameof(DualBoardRuns) },
                {nameof(DHBaseStat.HAHL), "Mucked Highest Won High Lose"},
                {"TP", nameof(HandTotalProfitCollect) },
                {nameof(DHBaseStat.MBB), nameof(MissedBluffsBet) },
                {nameof(DHBaseStat.MCBB), nameof(MissedValueCollectFlopBet) },
                {nameof(DHBaseStat.MVBB), nameof(MissedValueBetFlop) },
                {nameof(DHBaseStat.MVBR3B), nameof(MissedValueBetFlopRaise3Bet) },
                {nameof(DHBaseStat.MO), nameof(MissedOpenHandCollect) },
                {nameof(DHBaseStat.WITSD), nameof(WentToShowDown) },
                {nameof(DHBaseStat.GTPPS), nameof(GoingToPreFlopPoll) },
                {"SD$W", nameof(ShowDownMoneyWon) },
                {nameof(DHBaseStat.HRVP), nameof(HandRankValuePercentage) },
                {"ND$W", nameof(NoShowDownMoneyWon) },
                {nameof(DHBaseStat.GTSDP), nameof(GoingToShowDownPoll) },
                {nameof(DHBaseStat.IP), nameof(IsPlayerInHand) },
                {nameof(DHBaseStat.HP), nameof(HandPlayed) },
                {nameof(DHBaseStat.HADL), nameof(HandAmountDoubleLogging) },
                {nameof(DHBaseStat.HWHL), nameof(HandWinHighLose) },
                {"T$8BP", nameof(TournamentMoneyBb) },
                {nameof(DHBaseStat.HMCR), nameof(HandMaxVpipCallRaise) },
                {nameof(DHBaseStat.HMCC), nameof(HandMaxVpipCallCall) },
                {nameof(DHBaseStat.HMCF), nameof(HandMaxVpipCallFold) },
                {nameof(DHBaseStat.HMCB), nameof(HandMaxVpipCallCheck) },
                {nameof(DHBaseStat.HMBR), nameof(HandMaxVpipBetRaise) },
                {nameof(DHBaseStat.HMBC), nameof(HandMaxVpipBetCall) },
                {nameof(DHBaseStat.HMBF), nameof(HandMaxVpipBetFold) },
                {nameof(DHBaseStat.HMBB), nameof(HandMaxVpipBetCheck) },
                {nameof(DHBaseStat.HMPR), nameof(HandMaxVpipPreRaise) },
                {nameof(DHBaseStat.HMPC), nameof(HandMaxVpipPreCall) },
                {nameof(DHBaseStat.HMPF), nameof(HandMaxVpipPreFold) },
                {nameof(DHBaseStat.HMB), nameof(HandMaxVpipBoard) },
                {nameof(DHBaseStat.HMRG), nameof(HandMaxVpipRunAmountGroup) },
                {nameof(DHBaseStat.HMR), nameof(HandMaxVpipRun) },
                {nameof(DHBaseStat.HM), nameof(HandMuckedAmount) },
                {nameof(DHBaseStat.HPF), nameof(HandPreFlopFold) },
                {nameof(DHBaseStat.HPA), nameof(HandPreFlopAction) },
                {nameof(DHBaseStat.HP3), nameof(HandPreFlop3Bet) },
                {nameof(DHBaseStat.HOS), nameof(HandOfflineStatus) },
                {nameof(DHBaseStat.HMA), nameof(HandMaxVpipAll) },
                {"Limit", "Limit" },
                {nameof(DHBaseStat.HPC), nameof(HandPreFlopCall) },
                {nameof(DHBaseStat.HPB), nameof(HandPreFlopBet) },
            };

            /// <summary>
            /// Group names from IncludeParams, joined into each hand's grouping key in order.
            /// </summary>
            private List<string> _statGroups;
            /// <summary>
            /// Column names in request order; every report row holds one stat for each of them, in
            /// this same order.
            /// </summary>
            private List<string> _statNames;
            /// <summary>
            /// Set only by ListReportType; with no such line it keeps its default enum value, and
            /// FilterPlayerHands still uses it.
            /// </summary>
            private CashTournamentType _reportType;
            private StatTypes _statType;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DHPlayerHandProcessor(string reportQuery)
            {
                this._statGroups = new List<string>();
                this._statNames = new List<string>();

                if (string.IsNullOrEmpty(reportQuery))
                {
                    throw new ArgumentNullException(nameof(reportQuery));
                }

                // Lines are split on '\n' only, so a CRLF query leaves a '\r' on each line; the
                // Trim calls on names and values remove it.
                string[] queryParameters = reportQuery.Split('\n');

                foreach (string queryParameter in queryParameters)
                {
                    // The program's stat presets send "Stats: Stat.X, ...": Stat.X is read as the DH2
                    // stat named X and keeps its "Stat.X" name, the one the analysis reads; a name
                    // that no DH2 stat has is skipped.
                    if (queryParameter.StartsWith("Stats:"))
                    {
                        var names = DHStatUtils.GetDHStats().Select(x => x.Name).ToList();
                        // Substring(6) skips "Stats:". A name is kept when, without "Stat.", it
                        // matches a DH2 stat name; "Stat.WITSD" is kept if a stat is named WITSD.
                        this.StatNames.AddRange(queryParameter.Substring(6).Split(',').Select(x => x.Trim()).Where(x => names.Contains(x.Replace("Stat.", string.Empty))));
                    }

                    // Every line, even a "Stats:" line, is also checked for a key=value pair,
                    // split at the first '='.
                    int pos = queryParameter.IndexOf('=');

                    if (pos >= 0)
                    {
                        string left = queryParameter.Substring(0, pos).Trim();
                        string right = queryParameter.Substring(pos + 1).Trim();

                        if (left.Equals("DisplayCols"))
                        {
                            // DisplayCols names are added unchecked; a name with no mapping fails
                            // only in GetLeakBusterStat.
                            this.StatNames.AddRange(right.Split(',').Select(x => x.Trim()));
                        }
                        else if (left.Equals("IncludeParams"))
                        {
                            this.StatGroups.AddRange(right.Split(',').Select(x => x.Trim()));
                        }
                        else if (left.Equals("ListReportType"))
                        {
                            // The value is compared in lower case, so "Cash" and "CASH" both
                            // count; any other value throws.
                            switch (right.ToLower())
                            {
                                case "cash":
                                    this.ReportType = CashTournamentType.Cash;
                                    break;
                                case "tournament":
                                    this.ReportType = CashTournamentType.Tournament;
                                    break;
                                default:
                                    throw new Exception("Input Incorrect, Summary Reports are currently not supported!");
                            }
                        }
                        else if (left.Equals("PString") && right.Equals("tournament", StringComparison.OrdinalIgnoreCase))
                        {
                            this.StatType = StatTypes.Tournament;
                        }
                    }
                }

                // A stat preset names no groups; the seat preset lists the position stat, and its
                // results are read per seat.
                if (this.StatGroups.Count == 0 && this.StatNames.Contains("Stat.Position"))
                {
                    // Position then groups the hands, so each seat gets its own row.
                    this.StatGroups.Add("Position");
                }
            }

            /// <summary>
            /// The constructor fills these lists in place through the properties, so their order is
            /// the order of the query lines.
            /// </summary>
            public List<string> StatGroups { get => this._statGroups; set => this._statGroups = value; }
            public List<string> StatNames { get => this._statNames; set => this._statNames = value; }
            public CashTournamentType ReportType { get => this._reportType; set => this._reportType = value; }
            public StatTypes StatType { get => this._statType; set => this._statType = value; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerable<Tuple<string, List<ILeakBusterStat>>> Process(IEnumerable<DHPlayerHand> dhPlayerHands)
            {
                if (dhPlayerHands is null)
                {
                    throw new ArgumentNullException(nameof(dhPlayerHands));
                }

                // Filtering is lazy; the hands are read once, when GroupBy in the loop enumerates
                // them.
                IEnumerable<DHPlayerHand> filteredDHPlayerHands = this.FilterPlayerHands(dhPlayerHands);

                Dictionary<string, Indicators> indicators = new Dictionary<string, Indicators>();

                // These are prototypes. Each group gets its own clones, so no counts leak from one
                // group into another.
                DHBaseStat[] indicatorItems = DHStatUtils.GetDHStats();

                // With no StatGroups every key is empty, so all filtered hands form one group and
                // one row.
                foreach (var groupedPlayerTuple in filteredDHPlayerHands.GroupBy(x => this.GetKeyString(x), x => x))
                {
                    indicators[groupedPlayerTuple.Key] = new Indicators();

                    indicators[groupedPlayerTuple.Key].AddStats(indicatorItems.Select(x => x.Clone()));

                    indicators[groupedPlayerTuple.Key].ProcessPlayerHands(groupedPlayerTuple);
                }

                // The outer Select is lazy: GetLeakBusterStat runs, and may throw, only when the
                // caller enumerates the rows, and it runs again on every enumeration.
                return indicators.Select(kvp => Tuple.Create(kvp.Key, this.StatNames.Select(x => GetLeakBusterStat(kvp.Value, x)).ToList()));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private IEnumerable<DHPlayerHand> FilterPlayerHands(IEnumerable<DHPlayerHand> dhPlayerHands)
            {
                // Only tournament hands are kept for a tournament report and only cash hands
                // otherwise; no report mixes the two.
                return dhPlayerHands.Where(x => x.IsTourney == (this.ReportType == CashTournamentType.Tournament));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string GetKeyString(DHPlayerHand dhPlayerHand)
            {
                // No groups means one shared empty key, which pools all hands.
                if (this.StatGroups.Count == 0)
                {
                    return string.Empty;
                }

                StringBuilder result = new StringBuilder();

                foreach (string statGroup in this.StatGroups)
                {
                    object reportStatGroup = GetReportStatGroup(dhPlayerHand, statGroup);
                    // Only "Limit" and "Position" yield a group value. Other names return null and
                    // add nothing to the key. If every listed group is unknown, the key is empty and
                    // the hands are pooled, just as with no grouping.
                    if (reportStatGroup is null)
                    {
                        continue;
                    }

                    // Group values are joined with "-": a limit value A and a position value B
                    // give the key "A-B".
                    if (result.Length > 0)
                    {
                        result.Append("-");
                    }

                    result.Append(reportStatGroup.ToString());
                }

                return result.ToString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static object GetReportStatGroup(DHPlayerHand dhPlayerHand, string statGroup)
            {
                // Group names are matched exactly and are case-sensitive; "limit" returns null.
                if (statGroup == "Limit")
                {
                    return DHPlayerHandExtensions.GetLimit(dhPlayerHand);
                }
                if (statGroup == "Position")
                {
                    return SelvoLio.Filtering.HandFilterMapper.GetPositionName(dhPlayerHand);
                }

                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static ILeakBusterStat GetLeakBusterStat(Indicators indicators, string statName)
            {
                string reportStatKey;
                // The column name must be a key of DictionaryString, whose value is the name under
                // which Indicators holds that stat, or such a name behind "Stat." (a preset's stat).
                // Any other name stops the whole report with an internal error.
                if (!DictionaryString.TryGetValue(statName, out reportStatKey) && !indicators.ContainsStat(reportStatKey = statName.Replace("Stat.", string.Empty)))
                {
                    throw new LBInternalException(new NonLocalizableString($"{nameof(GetLeakBusterStat)}: Combatible mapping for {statName} has not been found!"));
                }
                // The key was found above, yet the indexer may still return null; that is a
                // separate internal error that names the key.
                var statEntity = indicators[reportStatKey];
                if (statEntity is null)
                {
                    throw new LBInternalException(new NonLocalizableString($"{nameof(GetLeakBusterStat)}: Can't find {reportStatKey} class in Reports\\DH2\\Utils!"));
                }

                // ClassName keeps the requested column name, such as "Stat.HP" or "TP", and not
                // the resolved key, so the caller can match results to its columns.
                LeakBusterStat result = new LeakBusterStat() { ClassName = statName, Value = statEntity.Value };

                // A DataType not listed below leaves result.DataType at its default.
                switch (statEntity.DataType)
                {
                    case StatDataType.Count:
                        result.DataType = StatDataTypes.Count;
                        break;
                    case StatDataType.Percentage:
                        result.DataType = StatDataTypes.Percentage;
                        break;
                    case StatDataType.Text:
                        result.DataType = StatDataTypes.Text;
                        break;
                    case StatDataType.Currency:
                        if (reportStatKey == nameof(HandTotalProfitCollect)) // TP is end result so we need to apply colors
                        {
                            result.DataType = StatDataTypes.ColoredDecimal;
                        }
                        else
                        {
                            result.DataType = StatDataTypes.Decimal;
                        }
                        break;
                }

                return result;
            }
        }
    }
}
