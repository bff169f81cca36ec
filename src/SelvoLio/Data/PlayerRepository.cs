/*
 * Runs parameterised PostgreSQL queries for player data through Npgsql, taking the connection
 * string and current player from ConnectionSettings. One lazily created instance is shared. Each
 * query opens and disposes its own connection, and GetPlayerData streams its rows lazily.
 */
using System;
using System.Collections.Generic;
using SelvoLio.Configuration;
using Npgsql;

namespace SelvoLio.Data
{
	internal class PlayerRepository
	{
		private static readonly object syncRoot = new object();
		private static PlayerRepository instance; 
		/// <summary>
		/// The outer check skips the lock once the instance exists. The inner check stops two
		/// threads that both passed the first check from each building an instance.
		/// </summary>
		public static PlayerRepository GetInstance()
		{
			// "singleton"
			if (PlayerRepository.instance == null)
				lock (PlayerRepository.syncRoot)
				{
					if (PlayerRepository.instance == null)
						PlayerRepository.instance = new PlayerRepository();
				}
			return PlayerRepository.instance;
		}
		private PlayerRepository()
		{
		}
		/// <summary>
		/// Returns null both when the query yields no row and when anything throws, since every
		/// exception is logged and swallowed. Arguments go siteId first, the reverse of
		/// GetPlayerData.
		/// </summary>
		public string GetPlayerValue(int siteId, string playerName)
		{
			try
			{
				using (var conn = OpenConnection())
				{
					var cmd = new NpgsqlCommand(StringTable.Get(5046), conn);
					cmd.Parameters.AddWithValue(StringTable.Get(5380), siteId);
					cmd.Parameters.AddWithValue(StringTable.Get(5410), playerName);
					object result = cmd.ExecuteScalar();
					if (result != null) return result.ToString();
				}
			}
			catch (Exception ex)
			{ 
				LeakBuster.Common.Log.LBLogExtensions.Error(LeakBuster.Common.Log.LogProvider.Log, ex); 
			}
			return null;
		}
		private NpgsqlConnection OpenConnection()
		{
			// Returns null instead of throwing when no connection string was loaded, for example
			// when the config flagged no default instance.
			if (string.IsNullOrEmpty(ConnectionSettings.GetInstance().GetConnectionString()))
			{
				LeakBuster.Common.Log.LBLogExtensions.Error(LeakBuster.Common.Log.LogProvider.Log, this, StringTable.Get(5436));
				return null;
			}
			NpgsqlConnection connection = new NpgsqlConnection(ConnectionSettings.GetInstance().GetConnectionString());
			connection.Open();
			return connection;
		}
		/// <summary>
		/// Re-reads the whole config file, which can also replace the connection string, then
		/// returns the player name and site id.
		/// </summary>
		public Tuple<string, int> ReloadCurrentPlayer()
		{
			ConnectionSettings.GetInstance().LoadConfiguration();
			return Tuple.Create(ConnectionSettings.GetInstance().CurrentPlayer.GetPlayerName(), ConnectionSettings.GetInstance().CurrentPlayer.GetSiteId());
		}
		public IEnumerable<Dictionary<string, object>> GetCurrentPlayerData()
		{
			return GetPlayerData(ConnectionSettings.GetInstance().CurrentPlayer.GetPlayerName(), ConnectionSettings.GetInstance().CurrentPlayer.GetSiteId());
		}
		/// <summary>
		/// Nothing runs until enumeration starts, and exceptions reach the enumerating caller
		/// uncaught. The finally block disposes the reader and connection when enumeration ends or
		/// is abandoned.
		/// </summary>
		public IEnumerable<Dictionary<string, object>> GetPlayerData(string playerName, int siteId)
		{
			NpgsqlConnection conn = null;
			NpgsqlDataReader reader = null;
			try
			{
				conn = OpenConnection();
				if (conn == null)
					yield break;

				var cmd = new NpgsqlCommand(StringTable.Get(5500), conn);
				cmd.Parameters.AddWithValue(StringTable.Get(5808), siteId);
				cmd.Parameters.AddWithValue(StringTable.Get(5840), playerName);
				reader = cmd.ExecuteReader();

				while (reader.Read())
				{
					var row = new Dictionary<string, object>();
					for (int i = 0; i < reader.FieldCount; i++)
						row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
					yield return row;
				}
			}
			finally
			{
				if (reader != null) reader.Dispose();
				if (conn != null) conn.Dispose();
			}
		}
	}
}
