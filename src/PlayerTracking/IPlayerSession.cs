namespace PlayerTracking
{
    using System.Collections.Generic;
    using SelvoLio.Core;

    /// <summary>
    /// Session holding the known players and the current player
    /// </summary>
    internal interface IPlayerSession
    {
        /// <summary>
        /// Gets the players by name
        /// </summary>
        Dictionary<string, PlayerInfo> Players { get; }

        /// <summary>
        /// Gets the log lines per player
        /// </summary>
        /// <returns>
        /// The log lines keyed by player.
        /// </returns>
        Dictionary<string, List<string>> GetPlayerLog();

        /// <summary>
        /// Gets or sets the current player
        /// </summary>
        string CurrentPlayer { get; set; }
    }
}
