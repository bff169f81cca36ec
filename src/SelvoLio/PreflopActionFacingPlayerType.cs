namespace SelvoLio
{
    /// <summary>
    /// FoldedToPlayerInBigBlind is 0 and is therefore the default when the field is never set.
    /// </summary>
    public enum PreflopActionFacingPlayerType
    {
        FoldedToPlayerInBigBlind = 0,
        Unopened = 1, 
        OneLimper = 2, 
        TwoOrMoreLimpers = 3,
        Raiser = 4, 
        RaiserPlusCallers = 5,
        TwoOrMoreRaisers = 6,
        // The player's own preflop line, as HM2PlayerHand.GetPreflopActionAbbreviation names it.
        None = -1, Open = 7, ColdCall = 8, Iso = 9, Threebet = 10, Squeeze = 11, Fourbet = 12,
        // Opener seats the 002 leak rules compare with (no tracker fills them).
        EP = 13, MP = 14, HJ = 15, CO = 16, BigBlind = 17
    }
}
