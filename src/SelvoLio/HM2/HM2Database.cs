/*
 * Loads poker reference data from a PostgreSQL database into the shared PokerManager caches, and
 * answers single-value lookups against the same database. A lazily created singleton builds its
 * connection string once, from the registry, the environment or a config file. It then fills
 * tables, game types, players and alias links, in that order. Every query opens its own connection
 * through GetConnection and disposes it afterwards, so no connection is held between calls.
 * Failures are logged rather than thrown: lookups fall back to null or an empty string, and
 * loaders keep whatever rows they added before the error.
 */
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Log;
using Npgsql;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Text;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Access goes only through Instance; the private constructor stops other code from creating a
    /// second copy with its own connection string and cache loads.
    /// </summary>
    public sealed class HM2Database
    {
        #region Singleton

        /// <summary>
        /// Guards the first creation of the singleton so that concurrent first callers build only
        /// one instance.
        /// </summary>
        private static readonly object s_SyncLock = new object();

        /// <summary>
        /// Set by Initialize and empty until then; GetConnection refuses to open anything while it
        /// is empty.
        /// </summary>
        private string m_ConnectionString;

        private static HM2Database _instance;

        public string DatabaseName { get; private set; }

        public static HM2Database Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops a
                // thread that waited on the lock from building a second instance.
                if (_instance == null)
                {
                    lock (s_SyncLock)
                    {
                        if (_instance == null)
                        {
                            // Initialize runs before the instance is published, so no other thread
                            // can get an instance whose caches are still loading. If Initialize
                            // throws, _instance stays null and the next access tries again.
                            var instance = new HM2Database();
                            instance.Initialize();
                            _instance = instance;
                        }
                    }
                }
                return _instance;
            }
        }

        private HM2Database()
        {
        }

        #endregion Singleton

        #region Methods

        /// <summary>
        /// Public, so it can be called again to reload. It rebuilds the connection string and stops
        /// early when that equals the current one.
        /// </summary>
        public void Initialize()
        {
            // Each value comes from the registry, or without one from an HM2_DB_ environment
            // variable (GetDatabaseSetting); a missing value gives the default.
            var host = GetDatabaseSetting(@"Host", @"localhost");
            // The database name comes from the config file first and then from the Name setting;
            // see GetHomeViewModelDatabaseName.
            var database = GetHomeViewModelDatabaseName();
            var port = GetDatabaseSetting(@"Port", @"5432");
            var username = GetDatabaseSetting(@"UserName", @"admin");
            var password = GetDatabaseSetting(@"UserPassword", @"DB_PASSWORD_PLACEHOLDER");

            // With every default and the database TMSDB, this joins Server=localhost, the Password
            // key, Database=TMSDB, Port=5432 and User Id=admin with semicolons.
            var connectionString = @"Server=" + host + @";Password=" + password + @";Database=" + database + @";Port=" + port + @";User Id=" + username + @"";
            // An unchanged connection string returns here, so the caches are neither cleared nor
            // reloaded.
            if (!string.IsNullOrEmpty(m_ConnectionString) && m_ConnectionString == connectionString) // Already using this connectionstring
                return;

            // The logged text repeats the connection string without its Password part.
            LogProvider.Log.Info(@"ConnectionString: " + @"Server=" + host + @";Database=" + database + @";Port=" + port + @";User Id=" + username);
            DatabaseName = database;
            // Stored before the loaders run, because each of them opens its connection from this
            // field.
            m_ConnectionString = connectionString;            
            
            // Clear cache
            PokerManager.Instance.GameInfosByID.Clear();
            // The caches are emptied before the loaders refill them, so switching databases leaves
            // no rows from the previous one.
            PokerManager.Instance.PokerTablesByID.Clear();
            PokerManager.Instance.Players.Clear();
            PokerManager.Instance.CurrentPlayer = string.Empty;

            // Order matters: GetAliasPlayers looks both of its names up in the Players dictionary,
            // so GetPlayers has to fill it first.
            GetTables();
            GetGameInfos();
            GetPlayers();
            GetAliasPlayers();
        }

        /// <summary>
        /// Returns the hand history text for one game on one site, or null when no row matches or
        /// the query fails. A NULL column comes back as DBNull, whose ToString gives an empty
        /// string rather than null.
        /// </summary>
        public string GetHandHistoryText(int pokerSiteId, long gameNumber)
        {
            try {
                  using (var con = GetConnection())
                {
                    // CommandTimeout is in seconds, so 1800 allows 30 minutes.
                    var cmd =
                        new NpgsqlCommand("SELECT handhistory FROM hands WHERE pokersite_id = @pokerSiteId AND gamenumber = @gameNumber;",
                            con) {CommandTimeout = 1800};

                    cmd.Parameters.AddWithValue("pokerSiteId", pokerSiteId);
                    cmd.Parameters.AddWithValue("gameNumber", gameNumber);

                    // ExecuteScalar reads the first column of the first row and returns null when
                    // there is no row.
                    var output = cmd.ExecuteScalar();

                    if (output != null)
                        return output.ToString();
                }        
            } catch (Exception e) {
                LogProvider.Log.Error(this, string.Format(@"Failed to retrieve hand histort for gameNumber {0} and pokerSiteId {1}", gameNumber,
                        pokerSiteId), e);
            }
            return null;
        }

        #region Params

        /// <summary>
        /// Returns the stored value for the key, or an empty string when the key is absent, the
        /// value is empty or the query fails; callers can't tell these cases apart.
        /// </summary>
        public string GetSetting(string key)
        {
            try
            {
                using (var con = GetConnection())
                {
                    var cmd = new NpgsqlCommand(@"SELECT value FROM settings WHERE key = @key;", con);
                    cmd.Parameters.AddWithValue(@"key", key);

                    var output = cmd.ExecuteScalar();

                    if (output != null)
                        return output.ToString();
                }
            }
            catch (Exception exp)
            {
                LogProvider.Log.Error(this, @"Failed to retrieve setting " + key, exp);
            }
            return String.Empty;
        }

        #endregion Params

        #region Data Fetching

        /// <summary>
        /// Fills PokerTablesByID with one entry per row, keyed by Table_ID and read in ascending id
        /// order.
        /// </summary>
        private void GetTables()
        {
            try
            {
                using (var con = GetConnection())
                {
                    var cmd = new NpgsqlCommand(@"SELECT Table_ID, TableName FROM Tables ORDER BY Table_ID ASC;", con) {CommandTimeout = 1800};

                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // A row that fails to read or to add is logged and skipped, and the
                            // remaining rows still load.
                            try
                            {
                                var table = new PokerTable {
                                        Table_ID = dr.GetInt32(0),
                                        TableName = dr.GetString(1),
                                    };

                                PokerManager.Instance.PokerTablesByID.Add(table.Table_ID, table);
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(ex);
                            }
                        }
                    }
                }
                LogProvider.Log.Info(string.Format(@"PokerTables: {0}", PokerManager.Instance.PokerTablesByID.Count));
            }
            catch (Exception exp)
            {
                LogProvider.Log.Error(this, @"Failed to Initialize tables", exp);
            }
        }

        /// <summary>
        /// Fills GameInfosByID with one entry per row, keyed by GameType_ID.
        /// </summary>
        private void GetGameInfos()
        {
            try
            {
                using (var con = GetConnection())
                {
                    var cmd = new NpgsqlCommand(@"SELECT anteincents, bigblindinCents, currencytype_id, gametype_id, istourney, pokergametype_id, smallblindincents, tablesize FROM GameInfos ORDER BY GameType_ID ASC;", con) {CommandTimeout = 1800};

                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Unlike the other loaders, there is no per-row try here. A row that
                            // fails to read or to add ends the loop through the outer catch, and
                            // rows added before it stay in the cache.
                            var gameInfo = new GameInfo {
                                AnteInCents = dr.GetInt32(0),
                                BigBlindInCents = dr.GetInt32(1),
                                CurrencyType_ID = dr.GetInt16(2),
                                GameType_ID = dr.GetInt32(3),
                                IsTourney = dr.GetBoolean(4),
                                PokerGameType_ID = dr.GetInt16(5),
                                SmallBlindInCents = dr.GetInt32(6),
                                TableSize = dr.GetInt16(7)
                            };

                            PokerManager.Instance.GameInfosByID.Add(gameInfo.GameType_ID, gameInfo);
                        }
                    }
                }

                LogProvider.Log.Info(string.Format(@"GameInfos: {0}", PokerManager.Instance.GameInfosByID.Count));
            }
            catch (Exception exp)
            {
                LogProvider.Log.Error(this, @"Failed to Initialize gameinfos", exp);
            }
        }

        /// <summary>
        /// Fills Players keyed by PlayerNameAndSiteIdentifier, which the Player type computes; the
        /// alias loader finds players by these same keys.
        /// </summary>
        private void GetPlayers()
        {
            try
            {
                using (var con = GetConnection())
                {
                    var cmd = new NpgsqlCommand(@"SELECT Player_ID, PlayerName, PokerSite_ID, CashHands, TourneyHands, OptimizationStatus FROM Players;", con) {CommandTimeout = 1800};

                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            try
                            {
                                var player = new Player {
                                        Player_ID = dr.GetInt32(0),
                                        PlayerName = dr.GetString(1),
                                        PokerSite_ID = dr.GetInt16(2),
                                        CashHands = dr.GetInt32(3),
                                        TourneyHands = dr.GetInt32(4),
                                        OptimizationStatus = dr.GetInt16(5)
                                    };

                                // Negative counts are clamped to zero, so -3 cash hands becomes 0
                                // while 12 stays 12.
                                player.CashHands = player.CashHands > 0 ? player.CashHands : 0;
                                player.TourneyHands = player.TourneyHands > 0 ? player.TourneyHands : 0;

                                // When two rows give the same identifier, the first one read is
                                // kept and later ones are dropped without a log entry.
                                if (!PokerManager.Instance.Players.ContainsKey(player.PlayerNameAndSiteIdentifier))
                                    PokerManager.Instance.Players.Add(player.PlayerNameAndSiteIdentifier, player);
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(this, @"Failed to add player to dictionary.", ex);
                            }
                        }
                    }
                    LogProvider.Log.Info(string.Format(@"Players: {0}", PokerManager.Instance.Players.Count));
                }
            }
            catch (Exception exp)
            {
                LogProvider.Log.Error(this, @"Failed to Initialize players", exp);
            }
        }

        /// <summary>
        /// Links players using AliasPlayers rows, each of which names a player and its alias by the
        /// identifier used as the Players key. Both must already be in Players; if either is
        /// missing, the row is logged and skipped.
        /// </summary>
        private void GetAliasPlayers()
        {            
            try
            {
                using (var con = GetConnection())
                {
                    var cmd = new NpgsqlCommand(@"SELECT playernameandsiteidentifier, aliasplayernameandsiteidentifier FROM AliasPlayers;", con) {CommandTimeout = 1800};

                    using (var dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            try
                            {
                                var playerNameandsiteIdentifier = dr.GetString(0);
                                var aliasPlayerNameAndSiteIdentifier = dr.GetString(1);
                                IPlayer originalPlayer;
                                if (!PokerManager.Instance.Players.TryGetValue(playerNameandsiteIdentifier, out originalPlayer))
                                    LogProvider.Log.Error(this, "Player with name and siteidentifier: " + playerNameandsiteIdentifier +
                                                    " could not be found inside Players dictionary.");
                                else
                                {
                                    IPlayer aliasPlayer;
                                    // Only the original player's AliasPlayers list gets the alias,
                                    // so the link runs one way and the alias player's own list is
                                    // left unchanged.
                                    if (!PokerManager.Instance.Players.TryGetValue(aliasPlayerNameAndSiteIdentifier, out aliasPlayer))
                                        LogProvider.Log.Error(this, "Alias player with name and siteidentifier: " +
                                                        aliasPlayerNameAndSiteIdentifier +
                                                        " linked to player: " + playerNameandsiteIdentifier +
                                                        " could not be found inside Players dictionary.");
                                    else
                                        originalPlayer.AliasPlayers.Add(aliasPlayer);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogProvider.Log.Error(this, @"Failed to link alias player.", ex);
                            }
                        }
                    }
                }
            } catch (Exception exp)
            {
                LogProvider.Log.Error(this, @"Failed to Initialize alias players", exp);
            }
        }

        #endregion

        /// <summary>
        /// Opens and returns a new connection that the caller disposes. Without a connection string
        /// it logs and returns null without opening anything. Every caller runs it inside a try
        /// block that logs whatever then fails.
        /// </summary>
        private NpgsqlConnection GetConnection()
        {

            if (string.IsNullOrEmpty(m_ConnectionString))
            {
                LogProvider.Log.Error(this, "Method: GetConnection, ConnectionString is null or empty");
                return null;
            }
            var con = new NpgsqlConnection(m_ConnectionString);
            // Open can throw when the server is unreachable or rejects the credentials; the
            // exception reaches the caller's catch.
            con.Open();
            return con;
        }

        /// <summary>
        /// Reads one database setting from the registry key the tracker writes. Where there is no
        /// registry (Linux), the environment variable HM2_DB_ + name (HM2_DB_Host, HM2_DB_Port,
        /// HM2_DB_UserName, HM2_DB_UserPassword, HM2_DB_Name) gives it, else the default.
        /// </summary>
        private static string GetDatabaseSetting(string name, string defaultValue)
        {
            // Registry.GetValue returns null when the key is missing and the passed default when
            // only the value is missing; the ?? covers the first case.
            if (OperatingSystem.IsWindows())
                return Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Dortemex - Tournament Management System\Database", name, defaultValue)?.ToString() ?? defaultValue;
            // A variable that is set but empty is returned as empty rather than replaced by the
            // default.
            return Environment.GetEnvironmentVariable("HM2_DB_" + name) ?? defaultValue;
        }

        /// <summary>
        /// Returns the database name from the first config-file line that mentions the key.
        /// Otherwise it returns the Name setting, defaulting to TMSDB, and it returns TMSDB
        /// directly if anything throws.
        /// </summary>
        private string GetHomeViewModelDatabaseName()
        {
            try
            {
                // The file sits in a subfolder of the roaming application data folder.
                var txtfile =System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Dortemex - OddDojo", @"odddojo.config");
                if (System.IO.File.Exists(txtfile))
                {
                    foreach (var line in System.IO.File.ReadAllLines(txtfile))
                    {
                        // The match ignores case. Only the first matching line is used, since both
                        // branches below leave the loop.
                        if (line.ContainsIgnoreCase(@"homeviewmodel.tourneydatabasetextbox"))
                        {
                            // Takes the text between the string start and end tags on that line,
                            // so a line whose string element holds Db1 yields Db1.
                            var database = line.TakeBetween(@"<string>", @"</string>", false, false, StringComparison.OrdinalIgnoreCase, false, false);
                            if (!string.IsNullOrEmpty(database))
                                return database;

                            // An empty value logs the whole line and stops the search, falling
                            // through to the Name setting.
                            LogProvider.Log.Warn(this, "Could not retrieve database settings from OddDojo tool; "+line);
                            break;
                        }
                    }
                }

                return GetDatabaseSetting(@"Name", @"TMSDB");
            }
            catch (Exception e)
            {
                // On this path the fallback is the fixed TMSDB rather than the Name setting, so
                // registry and environment values are not consulted.
                LogProvider.Log.Error(this, "Unable to retrieve db setting from otddDojo.", e);
            }
            return @"TMSDB";
        }

        #endregion
    }
}
