/*
 * Workspace kinds are numbered from 1, so the default value 0 names none.
 */
namespace LeakBuster.ViewModels
{
    public enum WorkspaceType
    {
        OverallAnalysis = 1,
        GeneralStats,
        PositionalStats
    }
}
