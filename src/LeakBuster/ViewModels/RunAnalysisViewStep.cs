/*
 * Steps of the run-analysis view, numbered 0 to 2 in order.
 */
namespace LeakBuster.ViewModels
{
    public enum RunAnalysisViewStep
    {
        AllOrByStakes,
        SixMaxOrFullRing,
        StakeSelection,
    }
}
