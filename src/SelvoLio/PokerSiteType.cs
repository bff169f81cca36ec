namespace SelvoLio
{
    /// <summary>
    /// Poker site ids of the trackers' databases.
    /// </summary>
    public enum PokerSiteType
    {
        PartyPoker = 0,
        FullTiltPoker = 1,
        PokerStars = 2,
        IPoker = 3,
        Bodog = 4,
        Pacific = 5,
        CakePoker = 6,
        BossNetwork = 7,
        Winamax = 8,
        WPN = 9,
        PokerMaster = 10,
        Ignition = 11,
        RunItOnce = 12,
        GGPoker = 13,
        PPPoker = 14,
        Chico = 15,
        RedDragon = 16,
        PokerKingAsia = 17,
        UPoker = 18,
        Pokertime = 19,
        Bingo = 20,
        PokerBros = 21,
        XPoker = 22,
        SupremaPoker = 23
    }
}
