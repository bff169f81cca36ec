namespace SelvoLio.HM2
{
    /// <summary>
    /// A game type of the HM2 database: blinds, currency, table size, cash or tourney.
    /// </summary>
    public interface IGameInfo
    {
        int AnteInCents { get; set; }
        int BigBlindInCents { get; set; }
        int SmallBlindInCents { get; set; }
        short CurrencyType_ID { get; set; }
        short PokerGameType_ID { get; set; }
        int GameType_ID { get; set; }
        GameType GameType { get; }
        bool IsTourney { get; set; }
        short TableSize { get; set; }
        string GameTypeDescription { get; }
        string ShortGameTypeDescription { get; }
    }
}
