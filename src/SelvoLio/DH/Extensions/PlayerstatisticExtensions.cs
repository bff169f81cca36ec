namespace SelvoLio.DH.Extensions
{
    using SelvoLio.Mappers;

    /// <summary>
    /// What a LeakBusterHand reads from a DH player statistic, through PlayerstatisticMapper.
    /// </summary>
    public static class PlayerstatisticExtensions
    {
        public static GameType DHGameToHM2Game(this Playerstatistic statistic) => PlayerstatisticMapper.GetGameType(statistic);

        public static string CreateStakesString(this Playerstatistic statistic) => PlayerstatisticMapper.GetLimitName(statistic);

        public static string CardsAsRange(this Playerstatistic statistic) => PlayerstatisticMapper.GetHoleCardsRange(statistic);

        public static short[] HoleCardsAsIntArray(this Playerstatistic statistic) => PlayerstatisticMapper.GetHoleCards(statistic);

        public static short[] FlopCardsAsIntArray(this Playerstatistic statistic) => PlayerstatisticMapper.GetFlopCards(statistic);

        public static short TurnCardAsInt(this Playerstatistic statistic) => PlayerstatisticMapper.GetTurnCard(statistic);

        public static short RiverCardAsInt(this Playerstatistic statistic) => PlayerstatisticMapper.GetRiverCard(statistic);

        public static StreetType MaxStreet(this Playerstatistic statistic) => PlayerstatisticMapper.GetLastStreet(statistic);

        public static PositionType FirstRaiseInHandPos(this Playerstatistic statistic) => PlayerstatisticMapper.GetFirstRaiserPosition(statistic);

        public static short FirstThreeBetInHandPos(this Playerstatistic statistic) => PlayerstatisticMapper.GetThreeBettorPosition(statistic);

        public static CurrencyType Currency(this Playerstatistic statistic) => PlayerstatisticMapper.GetCurrency(statistic);

        public static PreflopActionFacingPlayerType PreflopActionFacingPlayer(this Playerstatistic statistic) => PlayerstatisticMapper.GetPreflopActionFacing(statistic);

        public static PositionType CreatePosition(this Playerstatistic statistic) => PlayerstatisticMapper.GetPosition(statistic);

        public static StreetType StreetWentAllIn(this Playerstatistic statistic) => PlayerstatisticMapper.GetAllInStreet(statistic);

        /// <summary>
        /// The report's Source group: the poker site of the hand.
        /// </summary>
        public static object GetSource(Playerstatistic statistic) => statistic.PokersiteId;

        /// <summary>
        /// The report's Position group: the seat name the analysis reads (EP, MP, CO, BTN, SB, BB), null
        /// for a hand with no seat.
        /// </summary>
        public static object GetPosition(Playerstatistic statistic) => statistic.CreatePosition() == PositionType.NoPositionType ? null : PositionMapping.PositionParser.ToPosition(statistic.CreatePosition()).ToString();
    }
}
