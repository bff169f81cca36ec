/*
 * Loads players and aliases from an SQLite database into a shared player map and answers single
 * tournament-player lookups against the same database. A single instance is created lazily through
 * GetInstance, which runs Load before handing the instance out. Load builds the connection string,
 * empties the shared map, then fills it with LoadPlayers followed by LoadAliases. Every query
 * opens its own short-lived connection through OpenConnection. ReadSavedPlayer reads a small text
 * file from the app data folder and does not touch the database.
 */
using System;
using LeakBuster.Common.Log;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using tDcs4aLBWEVucwcxOhN;
namespace SelvoLio.Players
{
  /// <summary>
  /// Represents a repository of player database data and ID mappings
  /// </summary>
  internal class PlayerDatabaseRepository
  {
    /// <summary>
    /// One lock guards both first creation of the instance and Refresh, so a reload cannot overlap
    /// the initial load.
    /// </summary>
    private static readonly object syncRoot = new object();
    private string connectionString;
    private static PlayerDatabaseRepository instance;
    private string databaseName;
    /// <summary>
    /// The database name
    /// </summary>
    public string DatabaseName
    {
      get
      {
        return this.databaseName;
      }
      private set
      {
        this.databaseName = value;
      }
    }

    /// <summary>
    /// Every read and write of player data goes through this call, so the default instance fills
    /// the shared map. A subclass can override it to supply another map.
    /// </summary>
    protected virtual PlayerMap GetPlayerMap()
    {
      return SharedPlayerMap.Get();
    }

    /// <summary>
    /// This class is a singleton, and should not be instantiated
    /// </summary>
    protected PlayerDatabaseRepository()
    {
    }

    /// <summary>
    /// Gets the instance of the player database respository
    /// </summary>
    /// <returns>A player database repository</returns>
    public static PlayerDatabaseRepository GetInstance()
    {
      if (PlayerDatabaseRepository.instance == null)
      {
        lock (PlayerDatabaseRepository.syncRoot)
        {
          if (PlayerDatabaseRepository.instance == null)
          {
            var repository = new PlayerDatabaseRepository();
            // Load runs inside the lock and the instance is published after it, so no second
            // caller can take the instance before the first load has finished.
            repository.Load();
            PlayerDatabaseRepository.instance = repository;
          }
        }
      }
      return PlayerDatabaseRepository.instance;
    }

    /// <summary>
    /// Opens a fresh connection per call and binds both ids as parameters. It returns the first
    /// column of the first row as a string, or null when no row matches. Any failure is logged with
    /// both ids and rethrown to the caller.
    /// </summary>
    public string LookupTourneyPlayer(int tourneyId, object playerId)
    {
      try
      {
        using (SQLiteConnection sqLiteConnection = this.OpenConnection())
        {
          SQLiteCommand sqLiteCommand = new SQLiteCommand(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(417926), sqLiteConnection);
          sqLiteCommand.Parameters.AddWithValue(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418128), tourneyId);
          sqLiteCommand.Parameters.AddWithValue(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418156), playerId);
          object playerName = sqLiteCommand.ExecuteScalar();
          if (playerName != null)
            return playerName.ToString();
          return null;
        }
      }
      catch (Exception ex)
      {
        LBLogExtensions.Error(LogProvider.Log, this, string.Format(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418182), playerId, tourneyId), ex);
        throw;
      }
    }

    /// <summary>
    /// Clears the local cache of database info
    /// </summary>
    public virtual void Refresh()
    {
      lock (PlayerDatabaseRepository.syncRoot)
        this.Load();
    }

    /// <summary>
    /// Being virtual, this and GetDataFolder let a subclass point Load and ReadSavedPlayer at other
    /// locations.
    /// </summary>
    protected virtual string GetDatabaseName()
    {
      return AppDataPaths.GetDataPath();
    }

    protected virtual string GetDataFolder()
    {
      return AppDataPaths.GetAppDataFolder();
    }

    /// <summary>
    /// Reads all players and aliases from database
    /// </summary>
    protected virtual void Load()
    {
      // The name is read again on every Load, so a Refresh picks up a changed path before the
      // connection string is rebuilt from it.
      this.DatabaseName = this.GetDatabaseName();
      this.connectionString = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(394368) + this.DatabaseName + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(394396);
      // Players, aliases and the current player are cleared first, so a reload keeps no stale
      // entries. Players must load before aliases.
      this.GetPlayerMap().Players.Clear();
      this.GetPlayerMap().GetAliases().Clear();
      this.GetPlayerMap().CurrentPlayer = string.Empty;
      this.LoadPlayers();
      this.LoadAliases();
    }

    /// <summary>
    /// The caller owns the returned connection and must dispose it. It returns null after logging
    /// when Load has not yet set a connection string. An open failure is logged with the connection
    /// string and rethrown.
    /// </summary>
    protected SQLiteConnection OpenConnection()
    {
      if (string.IsNullOrEmpty(this.connectionString))
      {
        LBLogExtensions.Error(LogProvider.Log, this, lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5436));
        return null;
      }
      try
      {
        SQLiteConnection sqLiteConnection = new SQLiteConnection(this.connectionString);
        sqLiteConnection.Open();
        return sqLiteConnection;
      }
      catch
      {
        LBLogExtensions.Error(LogProvider.Log, this, lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418260) + this.connectionString);
        throw;
      }
    }

    protected virtual void LoadPlayers()
    {
      try
      {
        using (SQLiteConnection sqLiteConnection = this.OpenConnection())
        {
          using (DbDataReader dbDataReader = ((DbCommand) new SQLiteCommand(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418362), sqLiteConnection)).ExecuteReader())
          {
            while (dbDataReader.Read())
            {
              // Errors are caught per row, so one unreadable row is logged and skipped while the
              // rest still load.
              try
              {
                PlayerRecord player = new PlayerRecord();
                player.SetId(dbDataReader.GetInt32(0));
                player.SetName(dbDataReader.GetString(1));
                player.SetSiteId(dbDataReader.GetInt32(2));
                player.SetFirstCount(dbDataReader.GetInt32(3));
                player.SetSecondCount(dbDataReader.GetInt32(4));
                // Negative counts are clamped to zero; for example, a stored -3 becomes 0, while 5
                // stays 5.
                player.SetFirstCount(player.GetFirstCount() > 0 ? player.GetFirstCount() : 0);
                player.SetSecondCount(player.GetSecondCount() > 0 ? player.GetSecondCount() : 0);
                // When an id appears twice, the first row wins and later ones are ignored.
                if (!this.GetPlayerMap().Players.ContainsKey(player.GetId()))
                  this.GetPlayerMap().Players.Add(player.GetId(), player);
              }
              catch (Exception ex)
              {
                LBLogExtensions.Error(LogProvider.Log, ex);
              }
            }
          }
          LBLogExtensions.Info(LogProvider.Log, string.Format(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(393000), this.GetPlayerMap().Players.Count));
        }
      }
      catch (Exception ex)
      {
        LBLogExtensions.Error(LogProvider.Log, this, lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418592), ex);
      }
    }

    protected virtual void LoadAliases()
    {
      try
      {
        using (SQLiteConnection sqLiteConnection = this.OpenConnection())
        {
          using (DbDataReader dbDataReader = ((DbCommand) new SQLiteCommand(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418640), sqLiteConnection)).ExecuteReader())
          {
            while (dbDataReader.Read())
            {
              try
              {
                string key = dbDataReader.GetString(0);
                int num = dbDataReader.GetInt32(1);
                string str = dbDataReader.GetString(2);
                // Aliases are grouped by the first column. Each row appends one formatted entry,
                // built from the third and second columns, to that key's list.
                if (!this.GetPlayerMap().GetAliases().ContainsKey(key))
                  this.GetPlayerMap().GetAliases()[key] = new List<string>();
                this.GetPlayerMap().GetAliases()[key].Add(string.Format(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396066), str, num));
              }
              catch (Exception ex)
              {
                LBLogExtensions.Error(LogProvider.Log, ex);
              }
            }
          }
          LBLogExtensions.Info(LogProvider.Log, string.Format(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(418968), this.GetPlayerMap().GetAliases().Count));
        }
      }
      catch (Exception ex)
      {
        LBLogExtensions.Error(LogProvider.Log, this, lypW9YLunjHhLnZY06o.U8G9dPAPRkg(419008), ex);
      }
    }

    public virtual Tuple<string, short?> ReadSavedPlayer()
    {
      // The first line of the file is the player name, and an optional second line is parsed as a
      // short.
      string path = this.GetDataFolder() + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(419056);
      if (File.Exists(path))
      {
        string[] lines = File.ReadAllLines(path);
        if (lines.Length != 0)
        {
          string playerName = lines[0];
          short result1 = 0;
          // TryParse leaves result1 at 0 on failure, so a bad second line is logged as a warning
          // and returns 0; for example, a file with one line gives that line and 0.
          if (lines.Length > 1 && !short.TryParse(lines[1], out result1))
            LBLogExtensions.Warn(LogProvider.Log, lypW9YLunjHhLnZY06o.U8G9dPAPRkg(419096));
          return Tuple.Create<string, short?>(playerName, new short?(result1));
        }
      }
      // A missing or empty file yields an empty name with 0.
      return Tuple.Create<string, short?>(string.Empty, new short?(0));
    }
  }
}
