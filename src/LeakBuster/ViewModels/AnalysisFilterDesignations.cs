/*
 * Date range choices for the analysis filter, and units for its Last option.
 */
namespace LeakBuster.ViewModels
{
    public enum AnalysisFilterDateDesignation
    {
        AllHands = 0,
        ThisYear = 1,
        LastYear = 2,
        ThisMonth = 3,
        LastMonth = 4,
        SpecificMonth = 5,
        Today = 6,
        Yesterday = 7,
        SpecificDay = 8,
        After = 9,
        Before = 10,
        Between = 11,
        Last = 12,
    }

    /// <summary>
    /// Units for the Last designation, which is value 12 in the enum above.
    /// </summary>
    public enum AnalysisFilterLastDesignation
    {
        Hours = 0,
        Days = 1,
        Months = 2,
        Hands = 3,
    }
}
