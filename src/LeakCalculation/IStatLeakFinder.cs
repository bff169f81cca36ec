/*
 * Contract that finds leaks for one stat at a given stake level and position.
 */
using LeakBuster.Models;

namespace LeakCalculation
{
    internal interface IStatLeakFinder
    {
        StatResults.HandStatistics FindLeaks(Stat stat, MostPlayedStakeLevel stakeLevel, Position position);
    }
}
