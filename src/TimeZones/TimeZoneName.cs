namespace TimeZones
{
    /// <summary>The time zones hand histories name; Current is the machine's own.</summary>
    public enum TimeZoneName
    {
        Current,
        GMT,
        GMT1,
        CET,
        CEST,
        EST,
        PST,
        IST,
    }
}
