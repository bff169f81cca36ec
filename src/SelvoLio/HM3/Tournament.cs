namespace SelvoLio.HM3
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Tournament type of tournyfilter tournys by type, (i.e, double or nothing...)
    /// </summary>
    [Flags]
    public enum TournamentFlags : int
    {
        /// <summary>
        /// None is 0, so HasFlag(None) is true for every value; test for no flags with == None
        /// instead.
        /// </summary>
        [Description("None")]
        None = 0,
        /// <summary>
        /// Each kind takes its own bit, so kinds combine, e.g. SitNGo | Bounty = 1 + 4 = 5.
        /// </summary>
        [Description("SitNGo")]
        SitNGo = 1 << 0,
        [Description("Double or Nothing")]
        DoubleOrNothing = 1 << 1,
        [Description("Bounty")]
        Bounty = 1 << 2,
        [Description("Shoot out")]
        Shootout = 1 << 3,
        [Description("Rebuy")]
        Rebuy = 1 << 4,
        [Description("Matrix")]
        Matrix = 1 << 5,
        [Description("Fast")]
        Fast = 1 << 6,
        [Description("Push or fold")]
        PushOrFold = 1 << 7,
        [Description("Satellite")]
        Satellite = 1 << 8,
        [Description("Steps")]
        Steps = 1 << 9,
        [Description("Deep")]
        Deep = 1 << 10,
        [Description("Multi-entry")]
        MultiEntry = 1 << 11,
        [Description("Fifty50")]
        Fifty50 = 1 << 12,
        [Description("Ante up")]
        AnteUp = 1 << 13,
        [Description("Flip out")]
        Flipout = 1 << 14,
        [Description("Triple up")]
        TripleUp = 1 << 15,
        [Description("Lottery")]
        Lottery = 1 << 16,
        [Description("Re-entry")]
        ReEntry = 1 << 17,
        [Description("Power up")]
        PowerUp = 1 << 18,
        /// <summary>
        /// Bits 19 to 28 are free, so new kinds can be added there without moving HasSummary or
        /// Detected.
        /// </summary>
        HasSummary = 1 << 29, //Tournament was more than zero wide so it has a summary section in a hand history. 
        /// <summary>
        /// 1 &lt;&lt; 30 is the highest bit that stays positive in an int; 1 &lt;&lt; 31 would be
        /// negative.
        /// </summary>
        Detected = 1 << 30        
    }

    /// <summary>
    /// Tournament speed type of tournyfilter tournys by speed type,...
    /// </summary>
    public enum TournamentSpeedType : int
    {
        /// <summary>
        /// Speeds are single values, not flags; only one applies to a tournament, and 0 means None.
        /// </summary>
        [Description("None")]
        None = 0,
        [Description("Regular")]
        Regular = 1,
        [Description("Turbo")]
        Turbo = 2,
        [Description("Super turbo")]
        SuperTurbo = 3,
        [Description("Hyper turbo")]
        HyperTurbo = 4,
        [Description("Ultra turbo")]
        UltraTurbo = 5
    }
}
