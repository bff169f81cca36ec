namespace LeakBuster.Common.Entities
{
    /// <summary>The kind of tournament a hand belongs to.</summary>
    public enum TournamentsTags
    {
        MTT,
        SnG,
    }
}
