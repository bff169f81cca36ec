namespace SelvoLio.DH.Extensions
{
    using SelvoLio.Mappers;

    /// <summary>
    /// What a LeakBusterHand reads from a DH player statistic, through PlayerstatisticMapper.
    /// </summary>
    public static class PlayerstatisticExtensions
    {
        public static GameType DHGameToHM2Game(this Playerstatistic a) => PlayerstatisticMapper.GetGameType(a);

        public static string CreateStakesString(this Playerstatistic a) => PlayerstatisticMapper.GetLimitName(a);

        public static string CardsAsRange(this Playerstatistic a) => PlayerstatisticMapper.GetHoleCardsRange(a);

        public static short[] HoleCardsAsIntArray(this Playerstatistic a) => PlayerstatisticMapper.GetHoleCards(a);

        public static short[] FlopCardsAsIntArray(this Playerstatistic a) => PlayerstatisticMapper.GetFlopCards(a);

        public static short TurnCardAsInt(this Playerstatistic a) => PlayerstatisticMapper.GetTurnCard(a);

        public static short RiverCardAsInt(this Playerstatistic a) => PlayerstatisticMapper.GetRiverCard(a);

        public static StreetType MaxStreet(this Playerstatistic a) => PlayerstatisticMapper.GetLastStreet(a);

        public static PositionType FirstRaiseInHandPos(this Playerstatistic a) => PlayerstatisticMapper.GetFirstRaiserPosition(a);

        public static short FirstThreeBetInHandPos(this Playerstatistic a) => PlayerstatisticMapper.GetThreeBettorPosition(a);

        public static CurrencyType Currency(this Playerstatistic a) => PlayerstatisticMapper.GetCurrency(a);

        public static PreflopActionFacingPlayerType PreflopActionFacingPlayer(this Playerstatistic a) => PlayerstatisticMapper.GetPreflopActionFacing(a);

        public static PositionType CreatePosition(this Playerstatistic a) => PlayerstatisticMapper.GetPosition(a);

        public static StreetType StreetWentAllIn(this Playerstatistic a) => PlayerstatisticMapper.GetAllInStreet(a);

        /// <summary>
        /// The report's Source group: the poker site of the hand.
        /// </summary>
        public static object GetSource(Playerstatistic a) => a.PokersiteId;

        /// <summary>
        /// The report's Position group: the seat name the analysis reads (EP, MP, CO, BTN, SB, BB), null
        /// for a hand with no seat.
        /// </summary>
        public static object GetPosition(Playerstatistic a) => a.CreatePosition() == PositionType.NoPositionType ? null : PositionMapping.PositionParser.ToPosition(a.CreatePosition()).ToString();
    }
}
