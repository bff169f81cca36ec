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
        public static GameType DHGameToHM2Game(this DHPlayerHand hand) => PlayerstatisticMapper.GetGameType(AsPlayerstatistic(hand));

        public static string CreateStakesString(this DHPlayerHand hand) => PlayerstatisticMapper.GetLimitName(AsPlayerstatistic(hand));

        public static string CardsAsRange(this DHPlayerHand hand) => Helper.CardsAsRange(hand.HoleCards ?? string.Empty);

        public static short[] HoleCardsAsIntArray(this DHPlayerHand hand) => PlayerstatisticMapper.GetHoleCards(AsPlayerstatistic(hand));

        public static short[] FlopCardsAsIntArray(this DHPlayerHand hand) => PlayerstatisticMapper.GetFlopCards(AsPlayerstatistic(hand));

        public static short TurnCardAsInt(this DHPlayerHand hand) => PlayerstatisticMapper.GetTurnCard(AsPlayerstatistic(hand));

        public static short RiverCardAsInt(this DHPlayerHand hand) => PlayerstatisticMapper.GetRiverCard(AsPlayerstatistic(hand));

        public static StreetType MaxStreet(this DHPlayerHand hand) => PlayerstatisticMapper.GetLastStreet(AsPlayerstatistic(hand));

        public static PositionType GetFirstRaiserPositionType(this DHPlayerHand hand) => PlayerstatisticMapper.GetFirstRaiserPosition(AsPlayerstatistic(hand));

        public static short GetFirstThreebetPositionType(this DHPlayerHand hand) => PlayerstatisticMapper.GetThreeBettorPosition(AsPlayerstatistic(hand));

        public static CurrencyType GetHandCurrency(this DHPlayerHand hand) => PlayerstatisticMapper.GetCurrency(AsPlayerstatistic(hand));

        public static PreflopActionFacingPlayerType GetPreflopActionFacingPlayer(this DHPlayerHand hand) => PlayerstatisticMapper.GetPreflopActionFacing(AsPlayerstatistic(hand));

        public static PositionType GetPosition(this DHPlayerHand hand) => PlayerstatisticMapper.GetPosition(AsPlayerstatistic(hand));

        public static StreetType GetStreetWentAllIn(this DHPlayerHand hand) => PlayerstatisticMapper.GetAllInStreet(AsPlayerstatistic(hand));

        /// <summary>
        /// The report's Limit group: the stakes label of the hand.
        /// </summary>
        public static string GetLimit(DHPlayerHand hand) => CreateStakesString(hand);

        public static string DHGameTypeToString(this Gametypes gameType) => Filtering.HandFilterMapper.GetGameTypeDescription(gameType);

        private static Playerstatistic AsPlayerstatistic(DHPlayerHand hand)
        {
            return new Playerstatistic
            {
                Cards = hand.HoleCards,
                Board = hand.BoardCards,
                Position = (DH.EnumPosition)hand.Position,
                FirstRaiserPosition = (DH.EnumPosition)hand.FirstRaiserPosition,
                ThreeBettorPosition = (DH.EnumPosition)hand.ThreeBettorPosition,
                FacingPreflop = (DH.EnumFacingPreflop)hand.PreflopFacingAction,
                CurrencyId = hand.CurrencyId,
                PokergametypeId = hand.GameType?.PokergametypeId ?? 0,
                TableType = hand.TableTypeDescription,
                BigBlind = hand.BigBlind,
                Sawflop = hand.SawFlop ? 1 : 0,
                SawTurn = hand.SawTurn ? 1 : 0,
                SawRiver = hand.SawRiver ? 1 : 0,
                Sawshowdown = hand.Sawshowdown ? 1 : 0,
                Allin = hand.Allin >= HandHistories.Objects.Cards.Street.Preflop && hand.Allin <= HandHistories.Objects.Cards.Street.Showdown ? ((StreetType)(int)hand.Allin).ToString() : string.Empty,
                Line = hand.Line ?? string.Empty
            };
        }
    }
}
