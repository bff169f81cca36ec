/*
 * Loads a SQLite poker database into the shared dictionaries of PokerManager.Instance and answers
 * single lookups against the same database. The first access to the singleton runs Initialize. It
 * builds a connection string from the HM3_DB_PATH environment variable or a registry value, clears
 * the shared dictionaries and refills them by loading tables, game types, players and then
 * aliases. Aliases come last because they resolve against the players already loaded. Each loader
 * and query opens its own connection through CreateConnection, disposes it when done, and catches
 * and logs its own failures. Callers therefore get partial collections, null or empty strings
 * instead of exceptions.
 */
namespace SelvoLio.HM3
{
    using LeakBuster.Common.Log;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Runtime.CompilerServices;
    using Microsoft.Win32;
 
    public sealed class HM3Database
    {
        private static readonly object InstanceLocker = new object();
        private static HM3Database instance;
        /// <summary>
        /// Stays null until Initialize sets it, and Initialize compares against it to skip a reload
        /// when the computed string has not changed.
        /// </summary>
        private string connectionString;
        /// <summary>
        /// Holds the path that went into the connection string, which is empty when neither the
        /// environment variable nor the registry supplied one.
        /// </summary>
        public string DatabaseName { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HM3Database()
        {
        }

        /// <summary>
        /// On first use this creates the single instance and runs Initialize under the lock before
        /// publishing it, so the store is filled only once even when several threads race here. The
        /// inner null check stops a second thread from creating another instance after it gets the
        /// lock.
        /// </summary>
        public static HM3Database Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (instance == null)
                {
                    lock (InstanceLocker)
                    {
                        if (instance == null)
                        {
                            var created = new HM3Database();
                            created.Initialize();
                            instance = created;
                        }
                    }
                }
                return instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SQLiteConnection CreateConnection()
        {
            // After Initialize this string is never empty, since it always starts with Data
            // Source=. Callers do not check for a null return; their commands would then have no
            // connection and fail inside their own try blocks, which log the error.
            if (string.IsNullOrEmpty(this.connectionString))
            {
                LogProvider.Log.Error(this, "Connection string has not been set, database connection unavailable!");
                return null;
            }

            // The connection is returned already open, and each caller's using block closes and
            // disposes it.
            var conn = new SQLiteConnection(this.connectionString);
            conn.Open();
            return conn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPokerTables()
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    var cmd = new SQLiteCommand("SELECT PlayId, TableName from Playinfo", conn);
                    // CommandTimeout is in seconds, so each of these bulk reads may run for up to
                    // 30 minutes.
                    cmd.CommandTimeout = 1800;
                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The try sits inside the loop so that one bad row is logged and
                            // skipped while the rest still load. A bad row is one with a value
                            // GetString or GetInt32 cannot read, or a repeated PlayId that makes
                            // Dictionary.Add throw.
                            try
                            {
                                var pt = new PokerTable()
                                {
                                    PokerTableId = dr.GetInt32(0),
                                    TableName = dr.GetString(1),
                                };
                                PokerManager.Instance.PokerTablesById.Add(pt.PokerTableId, pt);
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(ex);
                            }
                        }
                    }
                }
                // The count is the dictionary's total after the read and is logged only when the
                // whole query succeeded.
                LogProvider.Log.Info(string.Format("{0} poker tables loaded", PokerManager.Instance.PokerTablesById.Count));
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Error loading poker tables", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGameInfos()
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    // The SQL divides each amount by 100.0, and Convert.ToInt32 then rounds the
                    // double to the nearest integer, with halves going to the even value. For
                    // example, a stored 250 becomes 2.5 and then 2, while 350 becomes 3.5 and then
                    // 4.
                    var cmd = new SQLiteCommand("SELECT Ante/100.0, Sb/100.0, Bb/100.0, GameTypeId, IsTourney, PokerGameTypeId, Gamecurrency, TableSize from Gametypes", conn);
                    cmd.CommandTimeout = 1800;
                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Unlike the other loaders, there is no per-row try here. A row that
                            // cannot be read, or a repeated GameTypeId rejected by Add, ends the
                            // whole load in the outer catch, and rows added before it stay in the
                            // dictionary.
                            var gi = new GameInfo()
                            {
                                AnteInCents = Convert.ToInt32(dr.GetDouble(0)),
                                BigBlindInCents = Convert.ToInt32(dr.GetDouble(2)),
                                CurrencyTypeId = dr.GetInt16(6),
                                GameTypeId = dr.GetInt32(3),
                                IsTournament = dr.GetBoolean(4),
                                PokerGameTypeId = dr.GetInt16(5),
                                SmallBlindInCents = Convert.ToInt32(dr.GetDouble(1)),
                                TableSize = dr.GetInt16(7),
                            };
                            PokerManager.Instance.GameInfosById.Add(gi.GameTypeId, gi);
                        }
                    }
                }
                LogProvider.Log.Info(string.Format("{0} game infos loaded", PokerManager.Instance.GameInfosById.Count));
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Error loading game infos", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPlayers()
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    var cmd = new SQLiteCommand("SELECT PlayerId, PlayerName, SiteId, CashHands, TourneyHands, OptimizationStatus from Players", conn);
                    cmd.CommandTimeout = 1800;
                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            try
                            {
                                var pl = new Player()
                                {
                                    PlayerId = dr.GetInt32(0),
                                    PlayerName = dr.GetString(1),
                                    PokerSiteId = dr.GetInt16(2),
                                    CashHands = dr.GetInt32(3),
                                    TourneyHands = dr.GetInt32(4),
                                    OptimizationStatus = dr.GetInt16(5),
                                };
                                // HM3's SQLite DB can hold -1 for hand counts, which it interprets as zero; replicating that behavior
                                pl.CashHands = pl.CashHands > 0 ? pl.CashHands : 0;
                                pl.TourneyHands = pl.TourneyHands > 0 ? pl.TourneyHands : 0;

                                // With a repeated name-and-site key, the first row read is kept
                                // and later ones are dropped without a log entry. The other
                                // loaders behave differently, because there Add throws.
                                if (!PokerManager.Instance.Players.ContainsKey(pl.PlayerNameAndSiteIdentifier))
                                {
                                    PokerManager.Instance.Players.Add(pl.PlayerNameAndSiteIdentifier, pl);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(this, "Failed to load player", ex);
                            }
                        }
                    }

                    // This runs after the reader is disposed but while the connection is still
                    // open, and it reports the total in the shared dictionary.
                    LogProvider.Log.Info(string.Format("{0} players loaded", PokerManager.Instance.Players.Count));
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Error loading players", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPlayerAliases()
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    var cmd = new SQLiteCommand("SELECT PlayerName, AliasName from Aliases", conn);
                    cmd.CommandTimeout = 1800;
                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            try
                            {
                                // Both names are used directly as keys into Players. A lookup
                                // succeeds only when the stored text equals a key produced by
                                // PlayerNameAndSiteIdentifier.
                                var leftAlias = dr.GetString(0);
                                var rightAlias = dr.GetString(1);

                                Player lp;
                                if (!PokerManager.Instance.Players.TryGetValue(leftAlias, out lp))
                                {
                                    LogProvider.Log.Error(this, "Player with siteid and name " + leftAlias + " was not found!");
                                    // The continue moves to the next row of the while loop, even
                                    // though it sits inside the try.
                                    continue;
                                }

                                Player rp;
                                if (!PokerManager.Instance.Players.TryGetValue(rightAlias, out rp))
                                {
                                    LogProvider.Log.Error(this, "Player with siteid and name " + rightAlias + " was not found! Because of this the alias relation between " + rightAlias + "/" + leftAlias + " was not found!");
                                    continue;
                                }

                                // Only the left player gets the link and the right player's list
                                // is left alone, so a two-way relation needs a row for each
                                // direction.
                                lp.AliasPlayers.Add(rp);
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(this, "Failed to load player", ex);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Error loading player aliases", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            string dbPath = string.Empty;
            // GetValue returns null when the key is missing and "" when only the value is missing.
            // Either way the path becomes empty, which still gives a non-empty connection string.
            // HM3_DB_PATH, when set, names the database file instead (the registry exists only on Windows).
            var pathFromRegistry = Environment.GetEnvironmentVariable("HM3_DB_PATH") ?? Registry.GetValue(@"HKEY_CURRENT_USER\Software\Holdem Manager", "DBPath", "");
            if (pathFromRegistry != null)
            {
                dbPath = pathFromRegistry.ToString();
            }

            var computedConnectionString = @"Data Source=" + dbPath + ";Version=3";
            // On the first call connectionString is null, so the loaders always run. Later calls
            // reload only when the path differs. For example, switching HM3_DB_PATH from a.db to
            // b.db yields a new string and a full reload.
            if (!string.IsNullOrEmpty(this.connectionString) && this.connectionString == computedConnectionString)
            {
                return;
            }

            LogProvider.Log.Info("Connection string was changed to: " + computedConnectionString);

            // Both fields are set before the loaders run, because every loader opens its
            // connection from connectionString.
            this.DatabaseName = dbPath;
            this.connectionString = computedConnectionString;

            // Clearing first lets the loaders' Add calls start from empty dictionaries, so a
            // reload does not collide with keys left by the previous database.
            PokerManager.Instance.GameInfosById.Clear();
            PokerManager.Instance.PokerTablesById.Clear();
            PokerManager.Instance.Players.Clear();
            PokerManager.Instance.CurrentPlayer = string.Empty;

            // Order matters for LoadPlayerAliases, which looks up entries in Players and so must
            // come after LoadPlayers.
            this.LoadPokerTables();
            this.LoadGameInfos();
            this.LoadPlayers();
            this.LoadPlayerAliases();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetHandHistoryText(int pokerSiteId, string gameNumber)
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    // Both values are bound as named parameters rather than joined into the SQL
                    // text.
                    var cmdProcessed = new SQLiteCommand("SELECT HandhistoryText FROM Gamesplayed WHERE Gamenumber=@Gamenumber AND PokersiteId=@PokersiteId", conn);
                    cmdProcessed.CommandTimeout = 1800;
                    cmdProcessed.Parameters.AddWithValue("PokersiteId", pokerSiteId);
                    cmdProcessed.Parameters.AddWithValue("Gamenumber", gameNumber);
                    var result = cmdProcessed.ExecuteScalar();
                    // ExecuteScalar yields null when no row matches. A stored NULL instead comes
                    // back as DBNull, whose ToString gives an empty string.
                    if (result != null)
                    {
                        return result.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, string.Format("Failed fetching hand history for game: {0}, pokerSite: {1}", gameNumber, pokerSiteId), ex);
            }

            // The result is null both when no hand matches and when the query failed, which
            // differs from the empty string GetSetting returns.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurrentPlayerAndSite()
        {
            // This goes through Instance rather than this. Because the constructor is private and
            // used only by Instance, both refer to the same object.
            var playerAndSite = Instance.GetSetting("SETTING_MOSTEVENTSPLAYERNAME");
            // The fallback runs when the setting is missing, stored empty, or could not be read,
            // since GetSetting returns an empty string in all three cases.
            if (string.IsNullOrEmpty(playerAndSite))
            {
                playerAndSite = Instance.GetPossibleCurrentPlayer();
            }

            return playerAndSite;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSetting(string key)
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    var cmdProcessed = new SQLiteCommand("select Content from BlobTable where Name = @Name", conn);
                    cmdProcessed.Parameters.AddWithValue("Name", key);
                    var result = cmdProcessed.ExecuteScalar();
                    if (result != null)
                    {
                        return result.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Failed looking up key " + key, ex);
            }

            // An empty string here covers both a missing key and a failed lookup, and
            // GetCurrentPlayerAndSite treats both as absent.
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPossibleCurrentPlayer()
        {
            try
            {
                using (var conn = this.CreateConnection())
                {
                    // Players with a null SiteId or LastActivity are excluded. The query picks one
                    // player: the highest SiteId first, then the most recent LastActivity within
                    // that site. It joins the name, an underscore and the site id, so Name with
                    // site 3 gives Name_3.
                    var cmdProcessed = new SQLiteCommand("select PlayerName || '_' || SiteId as PlayerIdent from Players p where SiteId is not null and LastActivity is not null order by SiteId desc, Lastactivity desc limit 1", conn);
                    var result = cmdProcessed.ExecuteScalar();
                    if (result != null)
                    {
                        return result.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Failed looking up possible compatible player", ex);
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<byte[]> GetPlayerHands(int playerId)
        {
            // The list is returned even after an error, so the caller gets the rows read so far
            // and never null.
            var result = new List<byte[]>();
            try
            {
                using (var conn = this.CreateConnection())
                {
                    // The second column supplies each blob's length so the buffer below can be
                    // sized before the copy.
                    var cmdProcessed = new SQLiteCommand("SELECT Runit, length(Runit) FROM Handsplayers WHERE PlayerId = @PlayerId AND (PlayersVpip = '1' OR PlayersAround = '0')", conn);
                    cmdProcessed.CommandTimeout = 1800;
                    cmdProcessed.Parameters.AddWithValue("PlayerId", playerId);
                    using (var reader = cmdProcessed.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // If reading the length or the bytes fails for a row, that row is
                            // logged and skipped while the remaining rows are still read.
                            try
                            {
                                var bytesNr = reader.GetInt32(1);
                                var buffer = new byte[bytesNr];
                                // GetBytes copies bytesNr bytes from offset 0 of the blob into the
                                // start of the buffer in a single call.
                                reader.GetBytes(0, 0, buffer, 0, bytesNr);
                                result.Add(buffer);
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(this, "Failed to load player", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, "Error loading player aliases", ex);
            }

            return result;
        }
    }
}
