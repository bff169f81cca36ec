/*
 * Treats a stat as derived when it lies outside a fixed set of seven excluded stats, so any enum
 * value not listed, including values added later, counts as derived.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LeakBuster.Models;

namespace StatExtensions
{
    internal static class DerivedStatExtensions
    {
        private static readonly HashSet<Stat> excludedStats = new HashSet<Stat>
        {
            Stat.Unknown,
            Stat.TotalHands,
            Stat.NetAmountWon,
            Stat.BigBlindsPer100,
            Stat.Position,
            Stat.RiverCallEff,
            Stat.BettingVolume
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDerived(this Stat stat) => !excludedStats.Contains(stat);
    }
}
