using System;
using System.Collections.Generic;
using SelvoLio;

namespace LeakBuster.Models
{
    /// <summary>
    /// The stats of the whole table for a set of hands, from the chosen tracker.
    /// </summary>
    internal interface IGeneralStatsModel
    {
        IEnumerable<Tuple<string, List<ILeakBusterStat>>> GetGeneralStats(IEnumerable<ILeakBusterHand> hands);
    }
}
