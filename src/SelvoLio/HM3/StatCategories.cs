namespace SelvoLio.HM3
{
    /// <summary>
    /// Members have no explicit values, so each one's number comes from its position. Inserting or
    /// reordering a member renumbers every member after it; add new ones at the end to keep stored
    /// numbers stable.
    /// </summary>
    public enum StatCategories
    {
        General,
        WinningsAndRake,

        // Info about various opponents
        vsHero,
        HU,

        // Preflop situations
        VPIP,
        PFR,
        Limp,
        ColdCall,
        Steal,
        ThreeBet,
        Squeeze,
        FourBetPlus,
        vsLimpedPot,
        vsOneLimper,
        vsTwoPlusLimpers,
        vsLimpers,
        vsOneRaiser,
        vsSteal,
        vsSqueezer,
        vsTwoPlusRaisers,
        vsThreeBet,
        vsFourBetPlus,
        OpenShove,
        PreflopMinRaise,

        // Postflop - three streets
        PostflopOverall,
        Flop,
        Turn,
        River,
        Showdown,

        // Postflop - other stats
        ContinuationBet,
        vsContinuationBet,
        CBetSuccess,
        DonkBet,
        vsMissedCbet,
        SkippedCbet,

        // Postflop - sideways direction
        LimpedPots,
        RaisedPots,
        SingleRaisedPots,
        ThreeBetPots,
        MultiWayPots,

        // Postflop - misc
        BetSize,
        Aggression,
        AllInEquity,

        Tournament,

        // Special
        ALL,
        Custom,

        // Value used to grab stats that don't fit in with the others
        Other
    }

    /// <summary>
    /// Defines the type of aggregator (sum, average, min or max) used to create a tiny leak stat from a tghat stat's
    /// aggregatable raw data stats
    /// </summary>
    public enum StatAggregators
    {
        Sum,
        Average,
        Min,
        Max,
        None,
        TimeSum,
    }

    /// <summary>
    /// Defines which comparer should most directly be used to sort the items after they have been transformed
    /// into raw data with discrete categories. The default is to use the same comparer as the x coordinate.
    /// </summary>
    public enum StatSortComparers
    {
        /// <summary>
        /// Default is 0, so an unset comparer reads as Default.
        /// </summary>
        Default,
        DayOfWeek,
        GameTypeDescription,
        Date,
        HoleCards,
        Decimal,
        Currency,
        Chip,
        Position,
        Quarter,
        GameSize,
        StackSize,
        NumberOfPlayersGrouping,
        HandGroup,
        HandGroupOmaha,
        TourneySpeed,
    }

    /// <summary>
    /// Filter to see whether a query should return only cash game data or tournament data
    /// </summary>
    public enum StatCashTourneyFilter
    {
        /// <summary>
        /// Both is 0, so an unset filter returns cash and tournament data together.
        /// </summary>
        Both,
        CashOnly,
        TourneyOnly
    }
}
