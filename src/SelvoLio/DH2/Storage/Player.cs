namespace SelvoLio.DH2.Storage
{
    /// <summary>
    /// A player of the DH2 store.
    /// </summary>
    public class Player
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public short PokerSiteId { get; set; }
    }
}
