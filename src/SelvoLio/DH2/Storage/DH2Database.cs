namespace SelvoLio.DH2.Storage
{
    using System.Data.SQLite;
    using SelvoLio.DH;

    /// <summary>
    /// The DH2 SQLite store (file at LBLocations.DH2DatabasePath()). Tables: players (player_id,
    /// playername, pokersite_id), playerhands (player_id, hand: a protobuf DHPlayerHand),
    /// gametypes (gametype_id, gametype: a protobuf Gametypes), handhistories (pokersite_id,
    /// gamenumber, handhistory) and currentplayer (playername, pokersite_id).
    /// </summary>
    public static class DH2Database
    {
        public static SQLiteConnection Open()
        {
            var connection = new SQLiteConnection("Data Source=" + LBLocations.DH2DatabasePath() + ";Read Only=True");
            connection.Open();
            return connection;
        }
    }
}
