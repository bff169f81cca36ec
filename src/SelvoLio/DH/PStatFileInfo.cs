namespace SelvoLio.DH
{
    /// <summary>
    /// A player's entry in the DH index: who the player is and which folder holds the files.
    /// </summary>
    public class PStatFileInfo
    {
        public int PlayerId { get; set; }

        public string PlayerName { get; set; }

        public short PokersiteId { get; set; }

        /// <summary>
        /// The played year and month of the file, its name without extension (e.g. 201805).
        /// </summary>
        public string YearMonth { get; set; }
    }

    /// <summary>
    /// A queue of stat files under its key.
    /// </summary>
    public class KeyedStatFiles<TKey, TValue>
    {
        public KeyedStatFiles(TKey key, TValue playerStatFiles)
        {
            Key = key;
            PlayerStatFiles = playerStatFiles;
        }

        public TKey Key { get; }

        public TValue PlayerStatFiles { get; }
    }
}
