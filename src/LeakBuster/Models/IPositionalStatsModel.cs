using System;
using System.Collections.Generic;
using SelvoLio;

namespace LeakBuster.Models
{
    /// <summary>
    /// The stats of each seat for a set of hands, from the chosen tracker.
    /// </summary>
    internal interface IPositionalStatsModel
    {
        IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessHands(IEnumerable<ILeakBusterHand> hands);
    }
}
