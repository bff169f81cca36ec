/*
 * Leak list filter choices and display modes for the leak view.
 */
namespace LeakBuster.ViewModels
{
    /// <summary>
    /// Values 1 to 5 match LeakImportance, and RecentBigPots, at 6, has no counterpart there.
    /// </summary>
    public enum LeakImportanceFilter
    {
        All = 0,
        Critical = 1,
        VeryImportant = 2,
        Important = 3,
        SomewhatImportant = 4,
        NeedsAttention = 5,
        RecentBigPots = 6,
    }

    public enum LeakViewMode
    {
        Advice = 0,
        Graph = 1,
        Hands = 2,
    }
}
