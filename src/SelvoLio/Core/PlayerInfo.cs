/*
 * Plain get/set pairs for the current player's site id and name, which ConnectionSettings fills
 * from the config file and the repository reads for its queries.
 */
namespace SelvoLio.Core
{
    internal class PlayerInfo
    {
        private int siteId;
        public int GetSiteId()
        {
            return this.siteId;
        }

        public void SetSiteId(int value)
        {
            this.siteId = value;
        }

        private string playerName;
        public string GetPlayerName()
        {
            return this.playerName;
        }
        public void SetPlayerName(string value)
        {
            this.playerName = value;
        }
    }
}
