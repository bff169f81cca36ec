/*
 * Loads a line-based config file into process-wide settings: named database instances, one of
 * which is flagged as the default and supplies the connection string, plus the current player's
 * site id and name. A single lazily created instance loads the file in its constructor, and
 * LoadConfiguration can be called again to re-read it. Values persist across reloads unless the
 * file supplies new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelvoLio.Models;
using SelvoLio.Settings;

namespace SelvoLio.Configuration
{
    internal class ConnectionSettings
    {
        private static ConnectionSettings instance; // 单例模式
        /// <summary>
        /// Created on first call; since the constructor reads the config file, an exception from
        /// reading it surfaces from this call.
        /// </summary>
        public static ConnectionSettings GetInstance()
        {
            // singleton
            if (instance == null)
            {
                instance = new ConnectionSettings();
            }
            return instance;
        }
        private string connectionString; // 当前连接字符串
        public string GetConnectionString()
        {
            return connectionString;
        }
        public void SetConnectionString(string value)
        {
            connectionString = value;
        }

        private Core.PlayerInfo currentPlayer;
        public Core.PlayerInfo CurrentPlayer
        {
            get { return currentPlayer; }
            set { currentPlayer = value; }
        }

        
        private ConnectionSettings() // 构造函数
        {
            // Must exist before LoadConfiguration runs, because the loader writes the site id and
            // name straight into it.
            currentPlayer = new Core.PlayerInfo();
            LoadConfiguration();
        }

        /// <summary>
        /// Walks the lines once with a shared index i. A line starting with StringTable.Get(4716)
        /// opens an instance section, and one starting with StringTable.Get(4890) opens a player
        /// section; each runs until a line starting with StringTable.Get(4884). Other lines are
        /// skipped.
        /// </summary>
        public void LoadConfiguration() // sets the connection string, among other things
        {
            string path = SettingsPaths.GetConfigFilePath();
            LeakBuster.Common.Log.LBLogExtensions.Info(
                LeakBuster.Common.Log.LogProvider.Log,
                $"{StringTable.Get(4664)}{path}");
            string[] lines = System.IO.File.ReadAllLines(path);

            // Keyed by the first dot-separated part of each key, so all lines sharing that prefix
            // fill in one DatabaseInstance.
            var instances = new Dictionary<string, DatabaseInstance>();
            int i = 0;
            while (i < lines.Length)
            {
                if (lines[i].StartsWith(StringTable.Get(4716)))
                {
                    i++;
                    // The terminator is not consumed here; the outer loop re-examines it on its
                    // next pass.
                    while (i < lines.Length && 
                           !lines[i].StartsWith(StringTable.Get(4884)))
                    {
                        if (lines[i].StartsWith(StringTable.Get(4740)))
                        {
                            // Only the first '=' separates key from value, so values may
                            // themselves contain '='.
                            string[] parts = lines[i].Split(new[] { '=' }, 2);
                            if (parts.Length == 2)
                            {
                                // For a line A.B.C=v=w, parts is [A.B.C, v=w] and keyParts is [A,
                                // B, C]: A names the instance, B picks the property, and C is read
                                // only when there are exactly three parts.
                                var keyParts = parts[0].Split('.');
                                string val = parts[1];
                                if (keyParts.Length >= 2)
                                {
                                    string name = keyParts[0];
                                    if (!instances.TryGetValue(name, out var inst))
                                        instances[name] = inst = new DatabaseInstance();
                                    // An unrecognised second or third part leaves the instance's
                                    // fields unset, though the instance is still created under its
                                    // name.
                                    if (keyParts[1] == StringTable.Get(4748))
                                        inst.Type = val;
                                    else if (keyParts[1] == StringTable.Get(4760))
                                        inst.Default = (val == StringTable.Get(4778));
                                    else if (keyParts[1] == StringTable.Get(4784) && keyParts.Length == 3)
                                    {
                                        string field = keyParts[2];
                                        // A port that is not an integer falls back to 5432; for
                                        // example, the text abc gives 5432.
                                        if (field == StringTable.Get(4804))
                                            inst.Database = val;
                                        else if (field == StringTable.Get(4824))
                                            inst.Server = val;
                                        else if (field == StringTable.Get(4840))
                                            inst.Port = int.TryParse(val, out int port) ? port : 5432;
                                        else if (field == StringTable.Get(4852))
                                            inst.User = val;
                                        else if (field == StringTable.Get(4864))
                                            inst.Password = val;
                                    }
                                    instances[name] = inst;
                                }
                            }
                        }
                        i++;
                    }
                }
                else
                {
                    if (lines[i].StartsWith(StringTable.Get(4890)))
                    {
                        // Player keys must match exactly, and a site id that does not parse
                        // becomes 0.
                        i++;
                        while (i < lines.Length && 
                               !lines[i].StartsWith(StringTable.Get(4884)))
                        {
                            if (lines[i].StartsWith(StringTable.Get(4912)))
                            {
                                string[] parts = lines[i].Split(new[] { '=' }, 2);
                                if (parts.Length == 2)
                                {
                                    if (parts[0] == StringTable.Get(4928))
                                        CurrentPlayer.SetSiteId(int.TryParse(parts[1], out int siteId) ? siteId : 0);
                                    if (parts[0] == StringTable.Get(4956))
                                        CurrentPlayer.SetPlayerName(parts[1]);
                                }
                            }
                            i++;
                        }
                    }
                    i++;
                }
            }
            // Takes the first default instance the dictionary enumerates. If none is flagged, the
            // connection string keeps its previous value, which is null on the first load.
            var target = instances.Values.FirstOrDefault(x => x.Default);
            if (target != null)
            {
                // The connection string comes from DatabaseInstance.ToString, while the log line
                // shows only server, port and database.
                SetConnectionString(target.ToString());
                LeakBuster.Common.Log.LBLogExtensions.Info(
                    LeakBuster.Common.Log.LogProvider.Log,
                    $"{StringTable.Get(4980)}{target.Server}:{target.Port}/{target.Database}");
            }
        }
    }
}
