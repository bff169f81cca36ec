/*
 * Finds a player's stored hands and turns them into stat results grouped by a combination key.
 * Hand files sit under the backup folder at a path built from the database name, "HandHistories",
 * the site id and an escaped player name. Each file is read line by line, and each line that
 * parses into an HM2PlayerHand is yielded lazily. ProcessPlayerHands passes those hands to a
 * ReportQueryParser, which builds stats by reflection from a newline-separated query, filters
 * hands by cash or tournament and accumulates cloned stats per key. Single hands are read as raw
 * text from HM2Database.Instance and parsed with a factory from the service locator.
 */
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace SelvoLio.HM2
{
    public class HM2Repository : ISelvoLio
    {
        /// <summary>
        /// Only sites listed here can be parsed by GetHandHistory. The int pokerSiteId is cast
        /// straight to PokerSiteType, so an id whose value has no entry here ends in
        /// LBInternalException.
        /// </summary>
        private static readonly Dictionary<PokerSiteType, LeakBuster.Entities.EnumPokerSites> PokerSiteIds = new Dictionary<PokerSiteType, LeakBuster.Entities.EnumPokerSites>()
        {
            { PokerSiteType.PokerStars, LeakBuster.Entities.EnumPokerSites.Stars },
            { PokerSiteType.PartyPoker, LeakBuster.Entities.EnumPokerSites.PartyPoker },
            { PokerSiteType.IPoker, LeakBuster.Entities.EnumPokerSites.IPoker },
            { PokerSiteType.Pacific, LeakBuster.Entities.EnumPokerSites.Pacific },
            { PokerSiteType.CakePoker, LeakBuster.Entities.EnumPokerSites.Cake },
            { PokerSiteType.Winamax, LeakBuster.Entities.EnumPokerSites.Winamax },
            { PokerSiteType.WPN, LeakBuster.Entities.EnumPokerSites.WPN }
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurrentPlayerName()
        {
            // The setting value is the key into Players, not the display name. The name returned
            // comes from the matched IPlayer, and an unknown key gives null.
            string currentPlayer = HM2Database.Instance.GetSetting(DatabaseSetting.CurrentPlayer);
            if (PokerManager.Instance.Players.TryGetValue(currentPlayer, out IPlayer player))
            {
                return player.PlayerName;
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHandHistoryText(int pokerSiteId, object gameNumber)
        {
            // Convert.ToInt64 accepts any convertible game number, such as an int, a long or a
            // numeric string. A non-numeric string throws FormatException before the database is
            // queried.
            return HM2Database.Instance.GetHandHistoryText(pokerSiteId, Convert.ToInt64(gameNumber));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HandHistory GetHandHistory(int pokerSiteId, object gameNumber)
        {
            string handHistoryText = GetHandHistoryText(pokerSiteId, gameNumber);
            // A null or empty text means the database has no hand for this site and number, which
            // is reported as ArgumentException before the site is checked.
            if (string.IsNullOrEmpty(handHistoryText))
            {
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, "Hand history not found for GameNumber {0} PokerSite ID {1}", gameNumber, pokerSiteId));
            }
            else
            {
                PokerSiteType pokerSiteType = (PokerSiteType)pokerSiteId;
                if (!PokerSiteIds.TryGetValue(pokerSiteType, out LeakBuster.Entities.EnumPokerSites enumPokerSites))
                {
                    throw new LeakBuster.Common.Exceptions.LBInternalException(new NonLocalizableString(String.Format("Poker site {0} not yet supported. Please contact developer.", pokerSiteType)));
                }

                try
                {
                    // The factory is resolved by the name "HM2", the enum member's name, and the
                    // concrete parser is chosen from both the mapped site and the hand text
                    // itself.
                    return Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IHandHistoryParserFactory>(SelvoLioType.HM2.ToString()).GetFullHandHistoryParser(enumPokerSites, handHistoryText).ParseFullHandHistory(handHistoryText, null, true, false);
                }
                catch (Exception ex)
                {
                    LogProvider.Log.Error(this, String.Format(CultureInfo.CurrentCulture, "Could not parse game number {0} with pokersite id {1}", gameNumber, pokerSiteId), ex);
                    // A bare throw keeps the parser's original stack trace after logging.
                    throw;                    
                }               
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<ILeakBusterHand> GetCurrentPlayerHands()
        {
            // Initialize runs before any setting is read here, whereas GetCurrentPlayerName reads
            // settings without it.
            HM2Database.Instance.Initialize();
            string currentPlayerName = HM2Database.Instance.GetSetting(DatabaseSetting.CurrentPlayer);
            LogProvider.Log.Info("Current player: " + currentPlayerName);
            if (PokerManager.Instance.Players.TryGetValue(currentPlayerName, out IPlayer currentPlayer))
            {
                // Stores the key on the shared PokerManager so other code reading CurrentPlayer
                // sees the player whose hands are loaded.
                PokerManager.Instance.CurrentPlayer = currentPlayerName;

                string handHistoriesFolder = HM2Database.Instance.GetSetting(DatabaseSetting.BackupFolder);
                LogProvider.Log.Info("HandHistories: " + handHistoriesFolder);
                List<string> playerHandFiles = new List<string>();

                // When the player has aliases, only the alias folders are read and the player's
                // own folder is not. For example, two aliases give two folder scans and none for
                // the main name.
                if(currentPlayer.AliasPlayers.Count > 0)
                {
                    foreach(IPlayer alias in currentPlayer.AliasPlayers)
                    {
                        playerHandFiles.AddRange(GetPlayerHandHistoriesFiles(handHistoriesFolder, alias));
                    }
                }
                else
                {
                    playerHandFiles.AddRange(GetPlayerHandHistoriesFiles(handHistoriesFolder, currentPlayer));
                }

                LogProvider.Log.Info($"Total player hand histories: {playerHandFiles.Count}");

                // Nothing is read yet: files are opened only when the result is enumerated, and
                // each new enumeration reads them all again.
                return GetPlayerHandHistories(playerHandFiles).Select(x => new LeakBusterHand(x));                
            }
            else
            {
                // An unknown current player gives an empty list, not null, so callers can
                // enumerate without a check.
                return new List<ILeakBusterHand>();
            }
        }

        /// <summary>
        /// Gets the player hands for the provided player name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<ILeakBusterHand> GetPlayerHands(string playerName, int pokerSiteId, bool lightMode)
        {
            // Players is keyed by name plus site id, for example "Alice" on site 2 gives
            // "Alice_2".
            string playerName_PokerSite = string.Format("{0}_{1}", playerName, pokerSiteId);

            if (PokerManager.Instance.Players.TryGetValue(playerName_PokerSite, out IPlayer player))
            {
                string handHistoriesFolder = HM2Database.Instance.GetSetting(DatabaseSetting.BackupFolder);
                string[] playerHandFiles = GetPlayerHandHistoriesFiles(handHistoriesFolder, player);
                // Both branches are cast to LeakBusterHand so the lambda has a single return type;
                // lightMode picks HudLeakBusterHand.
                return GetPlayerHandHistories(playerHandFiles).Select(x => { return lightMode ? (LeakBusterHand)new HudLeakBusterHand(x) : (LeakBusterHand)new LeakBusterHand(x); });
            }
            else
            {
                return new List<ILeakBusterHand>();
            }
        }

        /// <summary>
        /// Gets all the hand history files for a player.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] GetPlayerHandHistoriesFiles(string handHistoriesFolder, IPlayer player)
        {
            string playerName = ConvertPlayerName_HMToHH(player.PlayerName);
            // For example, backup "D:\B", database "DB1", site 2 and player "a:b" give
            // D:\B\DB1\HandHistories\2\a|3Ab.
            string folder = Path.Combine(handHistoriesFolder, HM2Database.Instance.DatabaseName, @"HandHistories", player.PokerSite_ID.ToString(), playerName);
            LogProvider.Log.Info($"folder: {folder}");

            if (!Directory.Exists(folder))
            {
                // A missing folder counts as a player with no hands rather than an error.
                return new string[0];
            }

            // Returns every file in the top folder, of any extension; subfolders are not searched.
            return Directory.GetFiles(folder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ConvertPlayerName_HMToHH(string playerName)
        {
            // The replacements run in this order. "|7C" is turned back into "|" first, so the
            // "|3A", "|5C" and "|2C" escapes added later are not undone. For example "a,b" becomes
            // "a|2Cb".
            return playerName                
                .Replace("|7C", "|")
                .Replace("%", "11111111")
                .Replace("|3F", "?")
                .Replace("|2A", "*")
                .Replace("<", "11010010")
                .Replace(">", "11010011")
                .Replace(":", "|3A")
                .Replace(@"\", "|5C")
                .Replace(",", "|2C");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IHM2PlayerHand GetIHM2PlayerHand(ILeakBusterHand hand)
        {
            // ProcessPlayerHands maps every hand through this method, so a single hand of another
            // kind throws while Process enumerates and stops the whole report.
            if(hand.OriginalHand is IHM2PlayerHand playerHand)
            {
                return playerHand;
            }

            throw new LeakBuster.Common.Exceptions.LBInternalException(new NonLocalizableString("Invalid hand type. Expected IHM2PlayerHand, got something else."));            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<ILeakBusterHand> playerHands, string reportQuery)
        {
            ReportQueryParser parser = new ReportQueryParser(reportQuery);
            // Process walks the sequence twice, once for the first hand and once to accumulate. A
            // lazy source built from GetPlayerHandHistories therefore reads its files twice.
            return parser.Process(playerHands.Select(GetIHM2PlayerHand));
        }

        /// <summary>
        /// Iterates over each hand history file and returns the player hand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<IHM2PlayerHand> GetPlayerHandHistories(IEnumerable<string> files)
        {
            // Because this is an iterator, the null check runs on the first MoveNext, not when the
            // method is called.
            if (files == null)
            {
                throw new ArgumentNullException("files");
            }

            foreach (string file in files)
            {
                // If the file cannot be opened, ReadLine returns null at once, so that file yields
                // nothing and the loop moves on.
                using (HandHistoryFileStreamReader streamReader = new HandHistoryFileStreamReader(file))
                {
                    string fileContent = null;
                    // Each line holds one hand; the loop ends at end of stream.
                    while ((fileContent = streamReader.ReadLine()) != null)
                    {
                        IHM2PlayerHand playerHand = null;
                        try
                        {
                            // A blank line is logged but still handed to the parser below. It is
                            // dropped only if the constructor throws or GameInfo comes back null.
                            if (String.IsNullOrWhiteSpace(fileContent))
                            {
                                LogProvider.Log.Warn(this, "Empty file detected: " + file);
                            }

                            playerHand = new HM2PlayerHand(fileContent);
                            if (playerHand.GameInfo == null)
                            {
                                LogProvider.Log.Warn("GameInfo not found for " + fileContent);
                                playerHand = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse failure is logged with the file and line, and reading
                            // continues with the next line; playerHand stays null so nothing is
                            // yielded.
                            LogProvider.Log.Error("Exception on hand history: " + file + System.Environment.NewLine + "Player hand content: " + fileContent + System.Environment.NewLine, ex);
                        }

                        if (playerHand != null)
                        {
                            // The yield sits inside the using, so the reader is disposed when
                            // enumeration finishes or the consumer stops early.
                            yield return playerHand;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A stream reader that logs errors when opening the file.
        /// </summary>
        private class HandHistoryFileStreamReader : IDisposable
        {
            /// <summary>
            /// Stays null when the file could not be opened; both members below check for that with
            /// the null-conditional operator.
            /// </summary>
            private readonly StreamReader streamReader;

            /// <summary>
            /// Initializes a new instance of the <see cref="HandHistoryFileStreamReader"/> class.
            /// </summary>
            public HandHistoryFileStreamReader(string file)
            {
                try
                {
                    // Open errors are caught and logged, so constructing the reader does not throw
                    // for a bad or locked path.
                    streamReader = new StreamReader(file);
                }
                catch (Exception ex)
                {
                    LogProvider.Log.Error(this, @"Error opening hand history file """ + file + @""": ", ex);
                }
            }

            /// <summary>
            /// Reads the line and returns it. Returns null if the file could not be opened.
            /// </summary>
            /// <returns></returns>
            public string ReadLine()
            {
                return streamReader?.ReadLine();
            }

            public void Dispose()
            {
                streamReader?.Dispose();
            }
        }

        /// <summary>
        /// Turns a report query into stat templates, group names and a cash/tournament filter, then
        /// groups hands by the values of the group stats. Each key holds its own clones of the
        /// templates.
        /// </summary>
        private class ReportQueryParser
        {
            /// <summary>
            /// Stat group class names, as full type names.
            /// </summary>
            public List<string> StatGroups { get; set; }

            /// <summary>
            /// The full type names of the stats used in the report query.
            /// </summary>
            public List<string> STAT_CLASSES { get; set; }

            /// <summary>
            /// The stats used to build up the player stats.
            /// </summary>
            public List<IStat> Stats { get; set; }

            /// <summary>
            /// Report type.
            /// </summary>
            public CashTournamentType ReportType { get; set; }

            /// <summary>
            /// Stattypes
            /// </summary>
            public StatTypes StatType { get; set; }

            public ReportQueryParser(string input)
            {
                // Initializing
                StatGroups = new List<string>();
                STAT_CLASSES = new List<string>();
                Stats = new List<IStat>();

                // The lists are created before this check, and an empty query throws with the
                // parameter name "reportQuery".
                if (string.IsNullOrEmpty(input))
                {
                    throw new ArgumentNullException("reportQuery");
                }

                // A query looks like "STATS=A,B\nSTATGROUPS=A\nREPORTTYPE=c". A trailing "\r" on a
                // line is removed by the Trim calls below, and lines with no '=' are ignored.
                string[] cmds = input.Split('\n');

                string cmdName;
                string cmdArguments;
                int pos;
                // The program's stat presets send "Stats: Stat.X, ...": read as STATS=StatX, ... (the
                // class SelvoLio.HM2.StatX; a name with no class is skipped like any unknown stat).
                foreach (string cmd in cmds.Select(c => c.StartsWith("Stats:") ? "STATS=" + c.Substring(6).Replace("Stat.", "Stat") : c))
                {
                    // Only the first '=' splits name from arguments, so arguments may contain
                    // further '=' signs. Names are matched case-sensitively.
                    pos = cmd.IndexOf('=');
                    if (pos >= 0)
                    {
                        cmdName = cmd.Substring(0, pos).Trim();
                        cmdArguments = cmd.Substring(pos + 1).Trim();

                        if (cmdName.Equals("STATS"))
                        {
                            string[] stats = cmdArguments.Split(',');
                            foreach (string stat in stats)
                            {
                                try
                                {
                                    Assembly assembly = Assembly.GetExecutingAssembly();
                                    
                                    string typedef = GetStatClassFullName(stat);
                                    // GetType returns null for an unknown name, which is skipped
                                    // without logging. A type that is not an IStat is also
                                    // skipped, and constructor errors are logged.
                                    Type classType = assembly.GetType(typedef);

                                    if (classType != null)
                                    {
                                        if (Activator.CreateInstance(classType) is IStat classInstance)
                                        {
                                            Stats.Add(classInstance);
                                            // Stats and STAT_CLASSES are filled together and only
                                            // here, so index i in one matches index i in the
                                            // other. GetCombinationKey relies on that. A stat
                                            // named twice yields two entries, and IndexOf finds
                                            // the first.
                                            STAT_CLASSES.Add(typedef);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogProvider.Log.Error(this, "Error creating IStat instance for: " + stat, ex);
                                }
                            }
                        }
                        else if (cmdName.Equals("STATGROUPS"))
                        {
                            // Group names are only qualified, not checked. A group with no
                            // matching stat is skipped when keys are built.
                            string[] statGroups = cmdArguments.Split(',');
                            foreach (string statGroup in statGroups)
                            {
                                var statNotation = GetStatClassFullName(statGroup);
                                StatGroups.Add(statNotation);
                            }
                        }
                        else if (cmdName.Equals("REPORTTYPE"))
                        {
                            // Only "c" or "t" is accepted in any case; any other value aborts the
                            // whole query with an exception.
                            switch (cmdArguments.ToLower())
                            {
                                case "c":
                                    ReportType = CashTournamentType.Cash;
                                    break;
                                case "t":
                                    ReportType = CashTournamentType.Tournament;
                                    break;
                                default:
                                    throw new Exception("Invalid REPORTTYPE value");
                            }
                        }
                        else if (cmdName.Equals("STATTYPE"))
                        {
                            // Any value other than "t" leaves StatType unchanged.
                            if (cmdArguments.Equals("t", StringComparison.OrdinalIgnoreCase))
                            {
                                StatType = StatTypes.Tournament;
                            }
                        }
                    }
                }

                // A stat preset names no groups; the seat preset lists the position stat, and its
                // results are read per seat.
                if (StatGroups.Count == 0 && STAT_CLASSES.Contains(typeof(StatPosition).FullName))
                {
                    StatGroups.Add(typeof(StatPosition).FullName);
                }
            }

            private string GetStatClassFullName(string cls)
            {
                // Trimming lets lists written as "A, B" resolve. A name already starting with the
                // namespace passes through unchanged.
                cls = cls.Trim();
                // A short name such as "Foo" becomes "SelvoLio.HM2.Foo".
                if (!cls.StartsWith("SelvoLio.HM2."))
                {
                    return "SelvoLio.HM2." + cls;
                }
                else
                {
                    return cls;
                }
            }

            /// <summary>
            /// Returns the report contents definition based on the query
            /// </summary>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<Tuple<string, List<ILeakBusterStat>>> Process(IEnumerable<IHM2PlayerHand> playerHands)
            {
                if (playerHands == null)
                {
                    throw new ArgumentNullException("playerHands");
                }

                // The filter is lazy, so FirstOrDefault and the loop below each run it again over
                // the source.
                IEnumerable<IHM2PlayerHand> filteredHands = FilterPlayerHands(playerHands);

                IHM2PlayerHand firstPlayerHand = filteredHands.FirstOrDefault();

                foreach (IStat stat in Stats)
                {
                    if (StatDataTypes.Currency == stat.DataType)
                    {
                        // The currency of the first kept hand is set on the templates before any
                        // clone is made. With no hands, currency stats are set to Mixed.
                        stat.CurrencyType = firstPlayerHand != null ? firstPlayerHand.HandCurrency : CurrencyType.Mixed;
                    }
                }

                Dictionary<string, List<IStat>> statsPerCombination = new Dictionary<string, List<IStat>>();
                foreach (IHM2PlayerHand playerHand in filteredHands)
                {
                    ProcessPlayerHand(playerHand, statsPerCombination);
                }

                // Each cloned stat is wrapped as a LeakBusterStat, giving one tuple per key with
                // its stats in the same order as Stats.
                return statsPerCombination.Select(kvp => new Tuple<string, List<ILeakBusterStat>>(kvp.Key, kvp.Value.Select(x => (ILeakBusterStat)new LeakBusterStat(x)).ToList())).ToList();
            }

            /// <summary>
            /// Adds player hands to the stats per combination.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void ProcessPlayerHand(IHM2PlayerHand playerHand, Dictionary<string, List<IStat>> statsPerCombination)
            {
                // Templates are cloned only the first time a key is seen. Later hands with that
                // key reuse the same clones.
                string combination = GetCombinationKey(playerHand);              
                if (!statsPerCombination.ContainsKey(combination))
                {
                    List<IStat> stats = new List<IStat>();
                    foreach (IStat originalStat in Stats)
                    {
                        // Switch from original currency type to mixed, in case there are different currency hands
                        if (StatDataTypes.Currency == originalStat.DataType)
                        {
                            // This changes the template, so only groups opened after the mismatch
                            // become Mixed. For example, if the first hand is USD and a later EUR
                            // hand opens a new key, that key and every later one are Mixed, while
                            // earlier keys keep USD.
                            if (originalStat.CurrencyType != playerHand.HandCurrency)
                            {
                                originalStat.CurrencyType = CurrencyType.Mixed;
                            }
                        }

                        // Cloning keeps each key's totals apart; processing the templates directly
                        // would merge all keys.
                        stats.Add((IStat)originalStat.Clone());
                    }
                    statsPerCombination.Add(combination, stats);
                }

                foreach (IStat stat in statsPerCombination[combination])
                {
                    // Every stat in the hand's group receives the hand, so each key sums only its
                    // own hands.
                    stat.ProcessPlayerHand(playerHand);
                }
            }

            /// <summary>
            /// Gets the key for the specified player hand.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private string GetCombinationKey(IHM2PlayerHand playerHand)
            {
                if (StatGroups.Count == 0)
                {
                    // With no groups every hand shares the key "", giving a single result row.
                    return string.Empty;
                }

                StringBuilder result = new StringBuilder();

                foreach (string statGroup in StatGroups)
                {
                    // The group value is read from the matching entry in Stats, so a group
                    // missing from STATS (index -1) is skipped.
                    int indexOfStat = STAT_CLASSES.IndexOf(statGroup);
                    if (indexOfStat < 0) continue;
                    // The group value comes from running the hand through the template stat in
                    // Stats and reading its Value.
                    Stats[indexOfStat].ProcessPlayerHand(playerHand);
                    // A comma goes before every resolved group after the first. With values 3 and
                    // 7 the key is "3,7", and a null first value gives ",7".
                    if (result.Length > 0)
                    {
                        result.Append(",");
                    }

                    if (Stats[indexOfStat].Value != null)
                    {
                        result.Append(Stats[indexOfStat].Value.ToString());
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// Filters player hands on report type.
            /// </summary>
            private IEnumerable<IHM2PlayerHand> FilterPlayerHands(IEnumerable<IHM2PlayerHand> playerHands)
            {
                // Hands are kept only when IsTourney matches the report type, so any type other
                // than Tournament keeps only non-tournament hands.
                bool isTourney = ReportType == CashTournamentType.Tournament;
                return playerHands.Where(x => x.IsTourney == isTourney);
            }
        }
    }
}
