namespace SelvoLio.DH2
{
    using SelvoLio.DH;
    using SelvoLio.Mappers;

    /// <summary>
    /// What a LeakBusterHand and the DH2 report read from a DH2 hand. The DH2 hand is seen as a DH
    /// player statistic (same seat and facing-action numbering), so PlayerstatisticMapper serves
    /// both trackers.
    /// </summary>
    public static class DHPlayerHandExtensions
    {
        public static GameType DHGameToHM2Game(this DHPlayerHand a) => PlayerstatisticMapper.GetGameType(AsPlayerstatistic(a));

        public static string CreateStakesString(this DHPlayerHand a) => PlayerstatisticMapper.GetLimitName(AsPlayerstatistic(a));

        public static string CardsAsRange(this DHPlayerHand a) => Helper.CardsAsRange(a.HoleCards ?? string.Empty);

        public static short[] HoleCardsAsIntArray(this DHPlayerHand a) => PlayerstatisticMapper.GetHoleCards(AsPlayerstatistic(a));

        public static short[] FlopCardsAsIntArray(this DHPlayerHand a) => PlayerstatisticMapper.GetFlopCards(AsPlayerstatistic(a));

        public static short TurnCardAsInt(this DHPlayerHand a) => PlayerstatisticMapper.GetTurnCard(AsPlayerstatistic(a));

        public static short RiverCardAsInt(this DHPlayerHand a) => PlayerstatisticMapper.GetRiverCard(AsPlayerstatistic(a));

        public static StreetType MaxStreet(this DHPlayerHand a) => PlayerstatisticMapper.GetLastStreet(AsPlayerstatistic(a));

        public static PositionType GetFirstRaiserPositionType(this DHPlayerHand a) => PlayerstatisticMapper.GetFirstRaiserPosition(AsPlayerstatistic(a));

        public static short GetFirstThreebetPositionType(this DHPlayerHand a) => PlayerstatisticMapper.GetThreeBettorPosition(AsPlayerstatistic(a));

        public static CurrencyType GetHandCurrency(this DHPlayerHand a) => PlayerstatisticMapper.GetCurrency(AsPlayerstatistic(a));

        public static PreflopActionFacingPlayerType GetPreflopActionFacingPlayer(this DHPlayerHand a) => PlayerstatisticMapper.GetPreflopActionFacing(AsPlayerstatistic(a));

        public static PositionType GetPosition(this DHPlayerHand a) => PlayerstatisticMapper.GetPosition(AsPlayerstatistic(a));

        public static StreetType GetStreetWentAllIn(this DHPlayerHand a) => PlayerstatisticMapper.GetAllInStreet(AsPlayerstatistic(a));

        /// <summary>
        /// The report's Limit group: the stakes label of the hand.
        /// </summary>
        public static string GetLimit(DHPlayerHand a) => CreateStakesString(a);

        public static string DHGameTypeToString(this Gametypes a) => Filtering.HandFilterMapper.GetGameTypeDescription(a);

        private static Playerstatistic AsPlayerstatistic(DHPlayerHand a)
        {
            return new Playerstatistic
            {
                Cards = a.HoleCards,
                Board = a.BoardCards,
                Position = (DH.EnumPosition)a.Position,
                FirstRaiserPosition = (DH.EnumPosition)a.FirstRaiserPosition,
                ThreeBettorPosition = (DH.EnumPosition)a.ThreeBettorPosition,
                FacingPreflop = (DH.EnumFacingPreflop)a.PreflopFacingAction,
                CurrencyId = a.CurrencyId,
                PokergametypeId = a.GameType?.PokergametypeId ?? 0,
                TableType = a.TableTypeDescription,
                BigBlind = a.BigBlind,
                Sawflop = a.SawFlop ? 1 : 0,
                SawTurn = a.SawTurn ? 1 : 0,
                SawRiver = a.SawRiver ? 1 : 0,
                Sawshowdown = a.Sawshowdown ? 1 : 0,
                Allin = a.Allin >= HandHistories.Objects.Cards.Street.Preflop && a.Allin <= HandHistories.Objects.Cards.Street.Showdown ? ((StreetType)(int)a.Allin).ToString() : string.Empty,
                Line = a.Line ?? string.Empty
            };
        }
    }
}
