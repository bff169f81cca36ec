namespace SelvoLio.HM3
{
    /// <summary>
    /// Starting-hand groups of a four-card Omaha hand, as Cards.HandGroupOmaha assigns them.
    /// </summary>
    public enum OmahaHandGroup
    {
        OtherHands,
        Quads,
        Trips,
        DoublePairWithAces,
        HighDoublePair,
        MediumDoublePair,
        LowDoublePair,
        PocketAces,
        PocketKings,
        PocketQueens,
        PocketJacks,
        PocketTens,
        PocketNines,
        PocketEights,
        PocketSevens,
        PocketSixes,
        PocketFives,
        PocketFours,
        PocketThrees,
        PocketTwos,
        OnePair,
        HighPairWraps,
        MiddlePairWraps,
        LowPairWraps,
        HighPairGapWraps,
        MiddlePairGapWraps,
        LowPairGapWraps,
        HighWraps,
        MiddleWraps,
        LowWraps,
        HighGapWrap,
        MiddleGapWrap,
        LowGapWrap,
        AceWraps,
        AceGapWraps
    }
}
