/*
 * Describes a named stat preset: a key, a filter, a main list of stat names and optional secondary
 * and excluded lists, a description and a caption. Three static factories build fixed presets from
 * private Stat lists. Each list is turned into prefixed strings through
 * StatNameFormatter.FormatStat, so Stat.VPIP becomes "Stat.VPIP", the form ParseStat reads back.
 * Every factory sets the key equal to the name and the filter to an empty string. ToString renders
 * the preset as labelled lines and skips any optional part left null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LeakBuster.Models;
using StatFormatting;

namespace PresetCatalog
{
    internal class StatPreset
    {
        private string _key;

        private List<string> _secondaryStats;

        private string _description;

        private List<string> _excludedStats;

        private string _caption;

        public string Name { get; set; }

        /// <summary>
        /// The key has no setter of its own beyond SetKey; the factories copy Name into it, so both
        /// match for built-in presets.
        /// </summary>
        public string GetKey()
        {
            return _key;
        }

        public void SetKey(string key)
        {
            _key = key;
        }

        /// <summary>
        /// An empty string rather than null in all three factories.
        /// </summary>
        public string Filter { get; set; }

        public List<string> Stats { get; set; }

        public List<string> GetSecondaryStats()
        {
            return _secondaryStats;
        }

        public void SetSecondaryStats(List<string> stats)
        {
            _secondaryStats = stats;
        }

        public string GetDescription()
        {
            return _description;
        }

        public void SetDescription(string description)
        {
            _description = description;
        }

        public List<string> GetExcludedStats()
        {
            return _excludedStats;
        }

        public void SetExcludedStats(List<string> stats)
        {
            _excludedStats = stats;
        }

        public string GetCaption()
        {
            return _caption;
        }

        public void SetCaption(string caption)
        {
            _caption = caption;
        }

        /// <summary>
        /// Produces a Name line, an Id line and a blank line, then one line per non-null part, with
        /// lists joined by ", ". For CreateFullPreset the output begins "Name: Statistics (short)",
        /// then "Id: Statistics (short)", a blank line and "Stats: Stat.TotalHands,
        /// Stat.NetAmountWon, …".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine("Name: " + Name);
            builder.AppendLine("Id: " + GetKey());
            builder.AppendLine();

            // Only the factory-set parts are non-null, so the full and freeplay presets print just
            // Stats and Statset, while the seat preset prints all five.
            if (Stats != null)
                builder.AppendLine("Stats: " + string.Join(", ", Stats));
            if (GetSecondaryStats() != null)
                builder.AppendLine("Apply source color to stats: " + string.Join(", ", GetSecondaryStats()));
            if (GetDescription() != null)
                builder.AppendLine("Background color source: " + GetDescription());
            if (GetExcludedStats() != null)
                builder.AppendLine("Background colors: " + string.Join(", ", GetExcludedStats()));
            if (GetCaption() != null)
                builder.AppendLine("Statset: " + GetCaption());

            // Removes the final line break; if every optional part is null, the trailing blank
            // line goes as well.
            return builder.ToString().Trim();
        }

        /// <summary>
        /// Keeps input order, so the presets list stats in the order the static lists declare them.
        /// </summary>
        private static List<string> TransformStats(IEnumerable<Stat> stats) => stats.Select(s => StatNameFormatter.FormatStat(s)).ToList();
        /// <summary>
        /// Sets only Stats and the caption; the secondary and excluded lists and the description
        /// stay null.
        /// </summary>
        public static StatPreset CreateFullPreset()
        {
            var p = new StatPreset() { Name = "Statistics (short)" };
            p.SetKey(p.Name);
            p.Filter = string.Empty;
            p.Stats = TransformStats(StatsStatistics);
            p.SetCaption("Statistics");
            return p;
        }

        /// <summary>
        /// The only factory that fills every optional part.
        /// </summary>
        public static StatPreset CreateSeatPreset()
        {
            var p = new StatPreset() { Name = "Statistics (colored)" };
            p.SetKey(p.Name);
            p.Filter = string.Empty;
            p.Stats = TransformStats(StatsColored);
            p.SetCaption("Statistics");
            // Stored and printed verbatim under the "Background color source" label.
            p.SetDescription("RE7");
            p.SetSecondaryStats(TransformStats(StatsWhichShouldBeColored));
            // Built from StatsFor5BetCalculation, giving "Stat.NetAmountWon" and
            // "Stat.TotalHands"; ToString prints these as background colors.
            p.SetExcludedStats(TransformStats(StatsFor5BetCalculation));
            return p;
        }

        /// <summary>
        /// Like CreateFullPreset, this leaves the optional parts null.
        /// </summary>
        public static StatPreset CreatePreflopPreset()
        {
            var p = new StatPreset() { Name = "Statistics Freeplay (colored)" };
            p.SetKey(p.Name);
            p.Filter = string.Empty;
            p.Stats = TransformStats(StatsFreeplay);
            p.SetCaption("Statistics");
            return p;
        }

        /// <summary>
        /// The order of entries here is the order of the full preset's Stats.
        /// </summary>
        private static readonly List<Stat> StatsStatistics = [
            Stat.TotalHands,
            Stat.NetAmountWon,
            Stat.BigBlindsPer100,

            Stat.VPIP,
            Stat.PFR,
            Stat.PFRVPIP,
            Stat.ThreeBet,
            Stat.CalledThreeBet,
            Stat.FourBetRange,
            Stat.Squeeze,

            Stat.WentToShowdown,
            Stat.WonShowdown,
            Stat.WonWhenSawFlop,
            Stat.PostflopAggression,
            Stat.PostflopAggressionPercentage,

            Stat.FlopAggPct,
            Stat.TurnAggPct,
            Stat.RiverAggPct,

            Stat.FlopCBet,
            Stat.FlopCBetSuccess,
            Stat.TurnCBet,
            Stat.FoldToFlopCBet,
            Stat.FlopvsRaiseFold,

            Stat.StealPct,
            Stat.EAUOPFR,
            Stat.MDUOPFR,
            Stat.COUOPFR,
            Stat.BTUOPFR,
            Stat.SBUOPFR,
            Stat.EAUOPFRBTNUOPFR,

            Stat.RiverCallEff,

            Stat.RaiseStealSB,
            Stat.RaiseStealBB,
            Stat.FoldStealSB,
            Stat.FoldStealBB,

            Stat.FlopCBetOOP,
            Stat.TurnBetSizeOverbet,
            Stat.RiverBetSizeOverbet,

            Stat.FreeplayAggressionPercentage
        ];

        /// <summary>
        /// Starts with Stat.Position, which also forms the entire secondary list of the seat
        /// preset.
        /// </summary>
        private static readonly List<Stat> StatsColored = [
            Stat.Position,
            Stat.NetAmountWon,
            Stat.TotalHands,
            Stat.BigBlindsPer100,

            Stat.VPIP,
            Stat.PFR,
            Stat.FlopCBet,
            Stat.TurnCBet,
            Stat.ThreeBet,

            Stat.Squeeze,
            Stat.FourBetRange,
            Stat.ColdCall,

            Stat.WentToShowdown,
            Stat.WonShowdown,
            Stat.WonWhenSawFlop,
            Stat.PostflopAggression,
            Stat.PostflopAggressionPercentage,
            Stat.FlopAggPct,
            Stat.TurnAggPct,
            Stat.RiverAggPct,
            Stat.RiverCallEff,

            Stat.FlopCheckRaise,
        ];

        /// <summary>
        /// A single entry, giving a secondary list of just "Stat.Position".
        /// </summary>
        private static readonly List<Stat> StatsWhichShouldBeColored = [
            Stat.Position
        ];

        /// <summary>
        /// Both entries also appear in StatsColored.
        /// </summary>
        private static readonly List<Stat> StatsFor5BetCalculation = [
            Stat.NetAmountWon,
            Stat.TotalHands,
        ];

        /// <summary>
        /// Shared through a new list per call, so each preset built here gets its own string list.
        /// </summary>
        private static readonly List<Stat> StatsFreeplay = [
            Stat.VPIP,
            Stat.PFR,
            Stat.ThreeBet,

            Stat.FlopAggPct,

            Stat.FlopCBet,
            Stat.FoldToFlopCBet,
            Stat.WonWhenSawFlop,
            Stat.TotalHands,
        ];
    }
}
