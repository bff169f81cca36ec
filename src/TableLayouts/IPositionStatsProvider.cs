/*
 * Contract exposing position layouts as two-dimensional integer arrays keyed by an integer.
 */
using System.Collections.Generic;

namespace TableLayouts
{
    internal interface IPositionStatsProvider
    {
        Dictionary<int, int[,]> Positions { get; }
    }
}
