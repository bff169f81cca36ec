/*
 * Turns a player's statistics and grouped hand results into Leak records, each with a bb/100
 * figure, an importance, a severity, advice texts and the losing hands behind it. For single
 * stats, BuildStatResult fetches the reference ranges for the stat, rates the value with
 * GetLevelByBounds and then GetImportance, and sets the too-high or too-low flag and the advice
 * links. GenerateStatLeak then turns that rated result into a StatLeak. Each other public Analyze
 * method reads one kind of grouped result: preflop hand groups, trouble-hand sessions, three- and
 * four-bet spots, cold-call spots by stake, or postflop spots. Each of these picks advices from
 * the sign and size of the winnings and builds its Leak through the createMixedHandsLeak
 * overloads. Each Analyze method passes its own step number, from 2 to 8, to the scoring calls,
 * and the only shared data are two read-only static tables.
 */
using HandAnalysis;
using HandGroupLabels;
using HandSession;
using LeakBuster.Common.Linq;
using LeakBuster.Models;
using SelvoLio;
using Microsoft.Practices.ServiceLocation;
using PokerLeakFilters;
using PokerLeakRules;
using PositionStats;
using StatFormatting;
using System;
using System.Collections.Generic;
using System.Linq;
using TroubleHandsText;

namespace LeakAnalysis
{
    /// <summary>
    /// Holds no instance fields. Each public method builds its own dictionaries and lists per call
    /// and reads only the two static tables declared further down.
    /// </summary>
    internal class LeakAnalyzer : ILeakAnalyzer
    {
        /// <summary>
        /// Rates value on a 0 to 10 scale. A value inside [optimalMin, optimalMax] gets 10, and the
        /// rating drops by one for each geometric band the value lies beyond the nearer bound, down
        /// to 1. gap must have the form "high_low": the text before the underscore sizes the bands
        /// above optimalMax and the text after it sizes the bands below optimalMin. BuildStatResult
        /// always formats gap with an underscore. Without one, the Substring call in the high
        /// branch throws ArgumentOutOfRangeException.
        /// </summary>
        private static int GetLevelByBounds(double value, double optimalMax, double optimalMin, string gap)
        {
            // Level 0 survives only when none of the three branches runs, which for doubles means
            // value or a bound is NaN.
            var level = 0;

            //optimal
            if (value <= optimalMax && value >= optimalMin)
            {
                // Any value inside the optimal window, both ends included, gets the top level.
                var diff = 10;

                level = diff;
            }
            //high
            else if (value > optimalMax)
            {
                // Parses the text before the underscore as the upper gap in percent, so "10_5"
                // gives 10 here.
                var percGap = System.Convert.ToDouble(gap.Substring(0, gap.IndexOf("_")));
                var root = optimalMax;
                // Each band above optimalMax reaches plus times further than the one before. With
                // a gap of 10 the upper bounds are optimalMax × 1.1, × 1.21, × 1.331 and so on, up
                // to the ninth power. A gap of 0 makes plus exactly 1, so every band is empty and
                // any value above optimalMax scores 1.
                var plus = (0.01 * percGap) + 1;

                // i keeps the number of the band where value first fits. It ends at 9 when value
                // lies beyond every band, so anything past the ninth band scores the same as the
                // ninth.
                var i = 0;
                for (var x = 1; x <= 9; x++)
                {
                    i = x;

                    // root is the previous band's upper bound, so the test is the half-open band
                    // (root, optimalMax × plus^x]. Worked example: optimalMax 20, gap "10_5",
                    // value 23. Band 1 is (20, 22] and misses; band 2 is (22, 24.2] and holds. So
                    // i is 2 and the level is 8.
                    if (value > root && value <= optimalMax * System.Math.Pow(plus, x))
                    {
                        break;
                    }

                    // Moves the lower edge up to this band's upper bound before the next pass, so
                    // the bands neither overlap nor leave gaps between them.
                    root = System.Math.Pow(plus, x) * optimalMax;
                }

                if (i > 9)
                {
                    level = 1;
                }
                else
                {
                    // Band 1 gives 9 and band 9 gives 1; only the optimal window gets 10.
                    level = 10 - i;
                }
            }
            //low
            else if (value < optimalMin)
            {
                // Parses the text after the underscore as the lower gap, so "10_5" gives 5 here.
                var percGap = System.Convert.ToDouble(gap.Substring(gap.IndexOf("_") + 1));
                var root = optimalMin;
                // Bands below optimalMin shrink by the factor minus at each step. With a gap of 5
                // the lower bounds are optimalMin × 0.95, × 0.9025 and so on.
                var minus = 1 - (0.01 * percGap);

                var i = 0;
                for (var x = 1; x <= 9; x++)
                {
                    i = x;

                    // Half-open band [optimalMin × minus^x, root). Worked example: optimalMin 10,
                    // gap "10_5", value 9.3. Band 1 is [9.5, 10) and misses; band 2 is [9.025,
                    // 9.5) and holds. So the level is 8.
                    if (value < root && value >= optimalMin * System.Math.Pow(minus, x))
                    {
                        break;
                    }

                    // Moves the upper edge down to this band's lower bound, mirroring the high
                    // branch.
                    root = optimalMin * System.Math.Pow(minus, x);
                }

                if (i > 9)
                {
                    level = 1;
                }
                else
                {
                    // Same mapping as the high side: band x scores 10 − x, never less than 1.
                    level = 10 - i;
                }
            }

            return level;
        }

        /// <summary>
        /// Scores how costly the stat's current value is on a 1 to 10 scale, then averages that
        /// with the Score already stored by GetLevelByBounds. BuildStatResult must therefore set
        /// Score before calling this. The method looks up the expected-value score of the reference
        /// range that contains the value. It ranks that score against nine bands counted down from
        /// the average of the first three BestSideMinScore entries. Each band is 30 percent as wide
        /// as the average of the first three BestSideMaxScore entries.
        /// </summary>
        private static double GetImportance(StatResults.HandStatistics checkedStatsRanges)
        {
            // OPFR inside its acceptable range skips the blending and returns 8, 9 or 10, by which
            // of the first two BestSideMaxRange upper bounds it does not exceed. This needs at
            // least two entries in that list. HandleBestSideRanges guarantees four only when a
            // position other than All was requested.
            if (checkedStatsRanges.Name.Equals("OPFR") && checkedStatsRanges.Value >= checkedStatsRanges.Get_RangeLow() && checkedStatsRanges.Value <= checkedStatsRanges.Get_RangeHigh())
            {
                if (checkedStatsRanges.Value <= checkedStatsRanges.BestSideMaxRange[0][1])
                {
                    return 8;
                }
                else if (checkedStatsRanges.Value <= checkedStatsRanges.BestSideMaxRange[1][1])
                {
                    return 9;
                }

                return 10;
            }

            // DefaultIfEmpty(0) makes an empty score list average to 0 instead of throwing.
            // Take(3) limits each average to the first three entries.
            var importanceAvg = checkedStatsRanges.BestSideMaxScore.Take(3).DefaultIfEmpty(0).Average();
            var evBestScoreAvg = checkedStatsRanges.BestSideMinScore.Take(3).DefaultIfEmpty(0).Average();

            // Reverse runs when only LowBestRange has been added, so only that part flips. The
            // BestSideMax and BestSideMin ranges follow in their stored order.
            var checkedRanges = new List<double[]>();
            checkedRanges.AddRange(checkedStatsRanges.LowBestRange);
            checkedRanges.Reverse();
            checkedRanges.AddRange(checkedStatsRanges.BestSideMaxRange);
            checkedRanges.AddRange(checkedStatsRanges.BestSideMinRange);

            // Built in exactly the same order as checkedRanges, so index x of one list pairs with
            // index x of the other. Changing one build order without the other would pair ranges
            // with the wrong scores.
            var evScores = new List<double>();
            evScores.AddRange(checkedStatsRanges.LowBestSideScore);
            evScores.Reverse();
            evScores.AddRange(checkedStatsRanges.BestSideMaxScore);
            evScores.AddRange(checkedStatsRanges.BestSideMinScore);

            var limitedRanges = new List<double[]>();

            // Band width, made non-negative so the bands always step downward. For example,
            // importanceAvg 10 gives a width of 3.
            var section = importanceAvg * 0.3;

            if (section < 0)
            {
                section = -section;
            }

            // Builds nine adjoining bands from the top down, labelled 9 to 1. Worked example:
            // evBestScoreAvg 5 and width 3 give 9 → [2, 5], 8 → [−1, 2], 7 → [−4, −1] and so on,
            // down to 1 → [−22, −19]. A width of 0 collapses every band onto the single point
            // evBestScoreAvg.
            for (var x = 9; x >= 1; x--)
            {
                // Min and Max keep each pair ordered from low to high. The third element is the
                // level the band stands for.
                limitedRanges.Add(new double[] { System.Math.Min(evBestScoreAvg - section, evBestScoreAvg), System.Math.Max(evBestScoreAvg - section, evBestScoreAvg), x });
                evBestScoreAvg -= section;
            }

            // Stays NaN when no reference range contains the stat value. NaN then fails every band
            // comparison below.
            var value = double.NaN;

            // The first containing range wins, so overlapping ranges resolve in the order built
            // above: LowBest reversed, then BestSideMax, then BestSideMin. Ranges padded as [0, 0]
            // by SetupRangesWhenEmpty match a value of exactly 0, with score 0.
            for (var x = 0; x < checkedRanges.Count; x++)
            {
                if (checkedStatsRanges.Value >= checkedRanges[x][0] && checkedStatsRanges.Value <= checkedRanges[x][1])
                {
                    value = evScores[x];
                    break;
                }
            }

            // Level of the band that holds the score. 0 means no band matched.
            var r = 0.0;
            for (var x = 0; x < limitedRanges.Count; x++)
            {
                var limitRange = limitedRanges[x];

                // A score above the top band counts as the best level, 10. Only the first band is
                // tested this way, so a score below the lowest band leaves r at 0.
                if (x == 0 && value > limitRange[1])
                {
                    r = 10;
                    break;
                }

                // Bands are closed at both ends. A score on a shared edge takes the higher band,
                // because that band is checked first.
                if (value >= limitRange[0] && value <= limitRange[1])
                {
                    r = limitRange[2];
                    break;
                }
            }

            // Lifts the unmatched cases, a NaN score or one below every band, to 1 before
            // blending.
            if (r < 1)
            {
                r = 1;
            }

            // Averages the band level with the GetLevelByBounds score. Band 9 with Score 8 gives
            // 8.5. An unmatched value (1) with Score 0 gives 0.5, which the next check lifts to 1.
            r = (r + checkedStatsRanges.Score) / 2;

            if (r < 1)
            {
                r = 1;
            }

            return r;
        }

        /// <summary>
        /// Produces the rated HandStatistics for one stat at one table type and position. It
        /// fetches the reference ranges for the parsed stat, normalises the value and picks
        /// short-handed or full-ring bounds. It then computes Score and OptimalImportance and sets
        /// at most one of OptimalTooHigh and OptimalTooLow. When a flag is set, it chooses advice
        /// links by where the value sits against the limits.
        /// </summary>
        internal StatResults.HandStatistics BuildStatResult(ILeakBusterStat stat, TableType tableType, MostPlayedStakeLevel mostPlayedStakeLevel, Position position, int step)
        {
            // The stat's class name decides which reference ranges are fetched. Callers file the
            // result under the same parsed key.
            var typeKeyOfCheckedStat = StatNameFormatter.ParseStat(stat.ClassName);

            // The object returned by the finder is changed in place from here on; every later
            // field is written onto it.
            var checkedStatsRange = ServiceLocator.Current.GetInstance<LeakCalculation.IStatLeakFinder>().FindLeaks(typeKeyOfCheckedStat, mostPlayedStakeLevel, position);

            var statValue = System.Convert.ToDouble(stat.Value);

            // Negative inputs are floored at 0, and winrates are scaled to percent. A winrate of
            // 0.053 is stored as 5.3, while a negative winrate becomes 0 before any scaling.
            checkedStatsRange.Value = statValue < 0 ? 0 : stat.DataType == StatDataTypes.Winrate ? statValue * 100 : statValue;

            // Stored so that AnalyzeStatsByPosition can later drop short-handed results whose SH
            // limits are both zero.
            checkedStatsRange.IsShorthandedTableType = tableType == TableType.ShortHanded;

            // Every table type other than ShortHanded reads the FR columns.
            double optimalMax = tableType == TableType.ShortHanded ? checkedStatsRange.OptimalMaxSH : checkedStatsRange.OptimalMaxFR, 
                optimalMin = tableType == TableType.ShortHanded ? checkedStatsRange.OptimalMinSH : checkedStatsRange.OptimalMinFR, 
                lowLimit = tableType == TableType.ShortHanded ? checkedStatsRange.LowerLimitSH : checkedStatsRange.LowerLimitFR, 
                highLimit = tableType == TableType.ShortHanded ? checkedStatsRange.HigherLimitSH : checkedStatsRange.HigherLimitFR;

            // Packs the upper and lower interpolation percentages as "max_min" for
            // GetLevelByBounds, which splits them at the underscore.
            var gap = tableType == TableType.ShortHanded ? string.Format("{0}_{1}", checkedStatsRange.OptimalInterpolationMaxSH, checkedStatsRange.OptimalInterpolationMinSH) : string.Format("{0}_{1}", checkedStatsRange.OptimalInterpolationMaxFR, checkedStatsRange.OptimalInterpolationMinFR);

            // Position All leaves the range lists as fetched. Any other position pads short lists
            // with zero entries, so the OPFR indexing in GetImportance and the zipping in
            // GenerateStatLeak find the expected counts.
            if (position != Position.All)
            {
                HandleBestSideRanges(checkedStatsRange);
            }

            // Must run before GetImportance, which averages Score into the importance.
            checkedStatsRange.Score = GetLevelByBounds(checkedStatsRange.Value, optimalMax, optimalMin, gap);

            checkedStatsRange.OptimalImportance = GetImportance(checkedStatsRange);

            // The four checks below, together with the reset after them, give this table. With
            // Score below 8: importance under 7 marks too high, and 7 up to 8.5 marks too low.
            // With Score 8 or more: importance under 5 marks too high, and 5 up to 7 marks too
            // low. Higher importance marks neither.
            if (checkedStatsRange.Score < 8 && checkedStatsRange.OptimalImportance < 8.5)
            {
                checkedStatsRange.OptimalTooLow = true;
            }

            if (checkedStatsRange.Score < 8 && checkedStatsRange.OptimalImportance < 7)
            {
                checkedStatsRange.OptimalTooHigh = true;
            }

            if (checkedStatsRange.Score >= 8 && checkedStatsRange.OptimalImportance < 7)
            {
                checkedStatsRange.OptimalTooLow = true;
            }

            if (checkedStatsRange.Score >= 8 && checkedStatsRange.OptimalImportance < 5)
            {
                checkedStatsRange.OptimalTooHigh = true;
            }

            // The checks above can raise both flags at once. Too high takes precedence, so the two
            // are never left set together.
            if (checkedStatsRange.OptimalTooLow && checkedStatsRange.OptimalTooHigh)
            {
                checkedStatsRange.OptimalTooLow = false;
            }

            if (checkedStatsRange.OptimalTooHigh || checkedStatsRange.OptimalTooLow)
            {
                // The midpoint of the lower and higher limits decides the direction. Limits 10 and
                // 30 put it at 20, so 25 is High and 15 is Low. A value exactly at the midpoint is
                // neither, and every link chosen below is then empty.
                var mid = lowLimit + ((highLimit - lowLimit) / 2);

                checkedStatsRange.High = checkedStatsRange.Value > mid;

                checkedStatsRange.Low = checkedStatsRange.Value < mid;

                // Inside the limits, the mid links are tried first.
                if (checkedStatsRange.Value >= lowLimit && checkedStatsRange.Value <= highLimit)
                {
                    checkedStatsRange.AdviceLink = checkedStatsRange.High ? checkedStatsRange.Link_High_Mid_High : checkedStatsRange.Low ? checkedStatsRange.Link_High_Mid_Low : string.Empty;
                }

                // Outside the limits, or when the mid link came back empty, the low-side links are
                // used instead.
                if (string.IsNullOrEmpty(checkedStatsRange.AdviceLink))
                {
                    checkedStatsRange.AdviceLink = checkedStatsRange.High ? checkedStatsRange.Link_High_Low_High : checkedStatsRange.Low ? checkedStatsRange.Link_High_Low_Low : string.Empty;
                }

                // Title and optimal link depend only on the direction, not on whether the value
                // lies inside the limits.
                checkedStatsRange.AdviceLinkTitle = checkedStatsRange.High ? checkedStatsRange.LinkTitle_High_High : checkedStatsRange.Low ? checkedStatsRange.LinkTitle_High_Low : string.Empty;

                checkedStatsRange.AdviceLinkOptimal = checkedStatsRange.High ? checkedStatsRange.LinkOptimal_High_High : checkedStatsRange.Low ? checkedStatsRange.LinkOptimal_High_Low : string.Empty;
            }

            return checkedStatsRange;
        }

        /// <summary>
        /// Pads the six range and score list pairs to the sizes later code reads: three for BestMax
        /// and BestMin, four for the rest.
        /// </summary>
        private void HandleBestSideRanges(StatResults.HandStatistics checkedStatsRanges)
        {
            SetupRangesWhenEmpty(checkedStatsRanges.BestMaxRange, checkedStatsRanges.BestMaxScore, 3);
            SetupRangesWhenEmpty(checkedStatsRanges.BestMinRange, checkedStatsRanges.BestMinScore, 3);
            SetupRangesWhenEmpty(checkedStatsRanges.LowBestRange, checkedStatsRanges.LowBestSideScore, 4);
            SetupRangesWhenEmpty(checkedStatsRanges.BestSideMaxRange, checkedStatsRanges.BestSideMaxScore, 4);
            SetupRangesWhenEmpty(checkedStatsRanges.BestSideMinRange, checkedStatsRanges.BestSideMinScore, 4);
            SetupRangesWhenEmpty(checkedStatsRanges.HighBestRange, checkedStatsRanges.HighBestSideScore, 4);
        }

        /// <summary>
        /// Pairs each range with the score at the same index into a StatValueRange and sorts the
        /// result by From, ascending. scores needs at least as many entries as checkedRanges.
        /// List.Sort is not stable, so ranges that share a From value may come out in either order.
        /// </summary>
        private List<StatValueRange> OrdenateRanges(List<double[]> checkedRanges, List<double> scores)
        {
            var ranges = new List<StatValueRange>();

            for (var x = 0; x < checkedRanges.Count; x++)
            {
                ranges.Add(new StatValueRange { From = checkedRanges[x][0], To = checkedRanges[x][1], Winrate = scores[x] });
            }

            ranges.Sort((x, y) => Math.Sign(x.From - y.From));

            return ranges;
        }

        /// <summary>
        /// Turns a rated HandStatistics into a StatLeak. The displayed importance is derived back
        /// from the bb/100 figure. The Low, Ideal and High lists are the three reference range
        /// groups, each sorted by its start.
        /// </summary>
        private StatLeak GenerateStatLeak(Stat stat, TableType tableType, StatResults.HandStatistics checkedStatsRanges, int step, Position position)
        {
            // Severity depends only on the two flags, and BuildStatResult leaves at most one of
            // them set.
            var severity = LeakScoring.LeakCalculator.SeverityFromFlags(checkedStatsRanges.OptimalTooHigh, checkedStatsRanges.OptimalTooLow);

            // Step 2 from the table-wide path, or 3 from the per-position path, is passed on to
            // the interpolation together with the stat name.
            var bb100 = LeakScoring.LeakCalculator.InterpolateScore(step, checkedStatsRanges.Name, checkedStatsRanges.OptimalImportance, severity);

            // The result's AdviceLink takes the optimal link. The plain AdviceLink set by
            // BuildStatResult or by the UOPFR rules becomes the single entry of Advices.
            // StatLeak.Score carries OptimalImportance, not the GetLevelByBounds score.
            var result = new StatLeak()
            {
                StepNumber = step,

                Name = checkedStatsRanges.Name,

                Stat = stat,

                StatName = checkedStatsRanges.Stat,

                Value = checkedStatsRanges.Value,

                Position = position,

                RangeLow = checkedStatsRanges.Get_RangeLow(),

                RangeHigh = checkedStatsRanges.Get_RangeHigh(),

                AdviceLink = checkedStatsRanges.AdviceLinkOptimal ?? string.Empty,

                AdviceLinkTitle = new Advice(checkedStatsRanges.AdviceLinkTitle ?? string.Empty),

                Advices = new List<Advice>() { new Advice(checkedStatsRanges.AdviceLink) },

                Severity = severity,

                BB100 = bb100,

                Score = checkedStatsRanges.OptimalImportance,

                Importance = LeakScoring.LeakCalculator.ImportanceFromScore(bb100),

                Low = OrdenateRanges(checkedStatsRanges.LowBestRange, checkedStatsRanges.LowBestSideScore),

                Ideal = OrdenateRanges(checkedStatsRanges.BestSideMaxRange, checkedStatsRanges.BestSideMaxScore),

                High = OrdenateRanges(checkedStatsRanges.BestSideMinRange, checkedStatsRanges.BestSideMinScore),
            };

            // Swaps in the Full Ring wording of this one link text, only for stats in
            // StatsCollectionIndexStats on Full Ring tables. Every other link passes through
            // unchanged.
            if (tableType == TableType.FullRing && StatsCollectionIndexStats.Contains(stat) && result.AdviceLink == "46.4. How do V25, V30, VPIP, PFR... stats change on Full Ring games?")
            {
                result.AdviceLink = "46.4. How do VPIP, PFR, F3Bet, C3Bet... stats change on Full Ring games?";
            }

            return result;
        }

        /// <summary>
        /// Maps a preflop scenario, then a seat, then a starting-hand group to an integer, which
        /// AnalyzePreflop turns into text and uses as the leak's only advice. Only the listed
        /// combinations are checked. OpenRaised and Limped have no BB entry, ColdCall and Squeeze
        /// have no EP entry, and some seats list fewer groups, such as ColdCall CO without
        /// LowPocketPairs.
        /// </summary>
        static readonly Dictionary<PreflopScenario, Dictionary<Position, Dictionary<StartingHandGroup, int>>> _PreflopLeakHands = new Dictionary<PreflopScenario, Dictionary<Position, Dictionary<StartingHandGroup, int>>>()
        {
            {
                PreflopScenario.OpenRaised,
                new Dictionary<Position, Dictionary<StartingHandGroup, int>>()
                {
                    {
                        Position.EP,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 2992 },
                            { StartingHandGroup.LowPocketPairs, 2993 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 2994 },
                            { StartingHandGroup.LowSuitedAces, 2995 },
                            { StartingHandGroup.TroubleBroadway, 2996 }
                        }
                    },

                    {
                        Position.MP,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 2997 },
                            { StartingHandGroup.LowPocketPairs, 2998 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 2999 },
                            { StartingHandGroup.LowSuitedAces, 3000 },
                            { StartingHandGroup.TroubleBroadway, 3001 }
                        }
                    },

                    {
                        Position.CO,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3003 },
                            { StartingHandGroup.LowPocketPairs, 3004 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3005 },
                            { StartingHandGroup.LowSuitedAces, 3006 },
                            { StartingHandGroup.TroubleBroadway, 3007 }
                        }
                    },

                    {
                        Position.BTN,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3009 },
                            { StartingHandGroup.LowPocketPairs, 3010 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3011 },
                            { StartingHandGroup.LowSuitedAces, 3012 },
                            { StartingHandGroup.TroubleBroadway, 3013 }
                        }
                    },

                    {
                        Position.SB,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3015 },
                            { StartingHandGroup.LowPocketPairs, 3016 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3017 },
                            { StartingHandGroup.LowSuitedAces, 3018 },
                            { StartingHandGroup.TroubleBroadway, 3019 }
                        }
                    },
                }
            },
            {
                PreflopScenario.ColdCall,
                new Dictionary<Position, Dictionary<StartingHandGroup, int>>()
                {
                    {
                        Position.MP,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3020 },
                            { StartingHandGroup.LowPocketPairs, 3021 },
                            { StartingHandGroup.HighAcesAceJackPlus, 3022 },
                            { StartingHandGroup.LowSuitedAces, 3023 },
                            { StartingHandGroup.TroubleBroadway, 3024 }
                        }
                    },

                    {
                        Position.CO,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3026 },
                            { StartingHandGroup.HighAces, 3027 },
                            { StartingHandGroup.LowSuitedAces, 3028 },
                            { StartingHandGroup.TroubleBroadway, 3029 }
                        }
                    },

                    {
                        Position.BTN,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3031 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3032 },
                            { StartingHandGroup.LowSuitedAces, 3033 },
                            { StartingHandGroup.TroubleBroadway, 3034 }
                        }
                    },

                    {
                        Position.SB,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3036 },
                            { StartingHandGroup.LowPocketPairs, 3037 },
                            { StartingHandGroup.HighAcesWithoutAK, 3038 },
                            { StartingHandGroup.LowAces, 3039 },
                            { StartingHandGroup.TroubleBroadway, 3040 }
                        }
                    },

                    {
                        Position.BB,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3042 },
                            { StartingHandGroup.LowPocketPairs, 3043 },
                            { StartingHandGroup.HighAcesWithoutAK, 3044 },
                            { StartingHandGroup.LowAces, 3045 },
                            { StartingHandGroup.TroubleBroadway, 3046 }
                        }
                    },
                }
            },
            {
                PreflopScenario.Limped,
                new Dictionary<Position, Dictionary<StartingHandGroup, int>>()
                {
                    {
                        Position.EP,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3047 },
                            { StartingHandGroup.LowPocketPairs, 3048 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3049 },
                            { StartingHandGroup.LowSuitedAces, 3050 },
                            { StartingHandGroup.TroubleBroadway, 3051 }
                        }
                    },

                    {
                        Position.MP,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3052 },
                            { StartingHandGroup.LowPocketPairs, 3053 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3054 },
                            { StartingHandGroup.LowSuitedAces, 3055 },
                            { StartingHandGroup.TroubleBroadway, 3056 }
                        }
                    },

                    {
                        Position.CO,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3058 },
                            { StartingHandGroup.LowPocketPairs, 3059 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3060 },
                            { StartingHandGroup.LowSuitedAces, 3061 },
                            { StartingHandGroup.TroubleBroadway, 3062 }
                        }
                    },

                    {
                        Position.BTN,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3064 },
                            { StartingHandGroup.LowPocketPairs, 3065 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3066 },
                            { StartingHandGroup.LowSuitedAces, 3067 },
                            { StartingHandGroup.TroubleBroadway, 3068 }
                        }
                    },

                    {
                        Position.SB,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3070 },
                            { StartingHandGroup.LowSuitedAces, 3071 },
                            { StartingHandGroup.TroubleBroadway, 3072 }
                        }
                    },
                }
            },
            {
                PreflopScenario.Squeeze,
                new Dictionary<Position, Dictionary<StartingHandGroup, int>>()
                {
                    {
                        Position.MP,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3073 },
                            { StartingHandGroup.LowPocketPairs, 3074 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3075 },
                            { StartingHandGroup.LowSuitedAces, 3076 },
                            { StartingHandGroup.TroubleBroadway, 3077 }
                        }
                    },

                    {
                        Position.CO,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3079 },
                            { StartingHandGroup.LowPocketPairs, 3080 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3081 },
                            { StartingHandGroup.LowSuitedAces, 3082 },
                            { StartingHandGroup.TroubleBroadway, 3083 }
                        }
                    },

                    {
                        Position.BTN,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3085 },
                            { StartingHandGroup.LowPocketPairs, 3086 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3087 },
                            { StartingHandGroup.LowSuitedAces, 3088 },
                            { StartingHandGroup.TroubleBroadway, 3089 }
                        }
                    },

                    {
                        Position.SB,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3091 },
                            { StartingHandGroup.LowPocketPairs, 3092 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3093 },
                            { StartingHandGroup.LowSuitedAces, 3094 },
                            { StartingHandGroup.TroubleBroadway, 3095 }
                        }
                    },

                    {
                        Position.BB,
                        new Dictionary<StartingHandGroup, int>()
                        {
                            { StartingHandGroup.Connectors, 3097 },
                            { StartingHandGroup.LowPocketPairs, 3098 },
                            { StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, 3099 },
                            { StartingHandGroup.LowSuitedAces, 3100 },
                            { StartingHandGroup.TroubleBroadway, 3101 }
                        }
                    },
                }
            }
        };
        /// <summary>
        /// Stats whose Full Ring advice link GenerateStatLeak may rewrite.
        /// </summary>
        static readonly HashSet<Stat> StatsCollectionIndexStats = new HashSet<Stat>(){
            Stat.VPIP,
            Stat.PFR,
            Stat.StealPct,
            Stat.EAUOPFR,
            Stat.MDUOPFR,
            Stat.COUOPFR,
            Stat.BTUOPFR,
            Stat.SBUOPFR,
        };

        /// <summary>
        /// Ensures ranges holds at least count entries. A list already that long is left alone, and
        /// so are its scores. A shorter list, even a partly filled one, is cleared along with its
        /// scores and refilled with count [0, 0] ranges and count zero scores. Partial data is
        /// therefore discarded rather than topped up.
        /// </summary>
        internal static void SetupRangesWhenEmpty(List<double[]> ranges, List<double> scores, int count)
        {
            if (ranges.Count >= count)
            {
                return;
            }

            // Scores are cleared together with the ranges, even if they held more entries, so the
            // two lists come out the same length.
            ranges.Clear();
            scores.Clear();

            for (var x = 0; x < count; x++)
            {
                ranges.Add(new double[2]);
                scores.Add(0);
            }
        }

        /// <summary>
        /// Resolves a numeric text id through the shared string table. AnalyzeThreeAndFourBet gets
        /// every name, key and hole-card text through this.
        /// </summary>
        private static string LookupText(int id)
        {
            return StringLookup.StringTable.Lookup(id);
        }

        /// <summary>
        /// Resolves several ids, keeping the argument order.
        /// </summary>
        private static string[] LookupTexts(params int[] ids)
        {
            return ids.Select(id => LookupText(id)).ToArray();
        }

        /// <summary>
        /// Rates every table-wide stat at Position.All with step 2 and applies the cross-stat UOPFR
        /// and postflop-aggression adjustments. It returns one StatLeak per parsed stat key,
        /// flagged or not. When two inputs parse to the same key, only the later one is kept.
        /// </summary>
        public Dictionary<Stat, Leak> AnalyzeStatsByTable(List<ILeakBusterStat> stats, TableType tableType, TableSubType tableSubType, MostPlayedStakeLevel mostPlayedStakeLevel)
        {
            Dictionary<Stat, StatResults.HandStatistics> statLeaks = new Dictionary<Stat, StatResults.HandStatistics>();

            foreach (var stat in stats)
            {
                // Parsed the same way BuildStatResult parses it, so the dictionary key matches the
                // stat that was rated.
                var leakKeyStat = StatNameFormatter.ParseStat(stat.ClassName);

                // On five-max tables EAUOPFR is not rated at all.
                if (tableSubType != TableSubType.FiveMax || leakKeyStat != Stat.EAUOPFR)
                {
                    statLeaks[leakKeyStat] = BuildStatResult(stat, tableType, mostPlayedStakeLevel, Position.All, 2);
                }
            }

            // The rules below index EAUOPFR, MDUOPFR, COUOPFR and BTUOPFR directly. Those keys
            // are present whenever the combined BTN entry exists and has ranges, except EAUOPFR on
            // five-max tables, where the rules, which all read it, are skipped.
            if (statLeaks.TryGetValue(Stat.EAUOPFRBTNUOPFR, out StatResults.HandStatistics UOPFRBTN) && UOPFRBTN.Check_RangesExists() && statLeaks.ContainsKey(Stat.EAUOPFR))
            {
                // The rules run in this order and each overwrites AdviceLink, so when several
                // match, the text of the last matching rule remains. That text reaches the leak's
                // Advices, not its AdviceLink, which GenerateStatLeak takes from
                // AdviceLinkOptimal.
                if (statLeaks[Stat.EAUOPFR].High &&
                    statLeaks[Stat.MDUOPFR].Check_IsInAcceptableRange() &&
                    statLeaks[Stat.COUOPFR].Low &&
                    statLeaks[Stat.BTUOPFR].Check_IsInOptimalRange())
                {
                    UOPFRBTN.AdviceLink = "46.22. UOPFR BTN is Too High while other UOPFR Stats are OK and UOPFR CO is Too Low";
                }

                if (statLeaks[Stat.EAUOPFR].Check_IsInOptimalRange() &&
                    statLeaks[Stat.MDUOPFR].High &&
                    statLeaks[Stat.COUOPFR].Low &&
                    statLeaks[Stat.BTUOPFR].Check_IsInOptimalRange())
                {
                    UOPFRBTN.AdviceLink = "46.21. UOPFR BTN is Too High while UOPFR EP is Too Low";
                }

                if (statLeaks[Stat.EAUOPFR].High &&
                    statLeaks[Stat.MDUOPFR].Check_IsInAcceptableRange() &&
                    statLeaks[Stat.COUOPFR].Check_IsInOptimalRange() &&
                    statLeaks[Stat.BTUOPFR].Low)
                {
                    UOPFRBTN.AdviceLink = "46.20. UOPFR BTN is Too High while UOPFR BTN is Too Low";
                }

                // This rule and the next differ only in stake level, so at most one of the two can
                // apply.
                if (statLeaks[Stat.EAUOPFR].Low &&
                    statLeaks[Stat.MDUOPFR].Low &&
                    statLeaks[Stat.COUOPFR].High &&
                    statLeaks[Stat.BTUOPFR].Check_IsInOptimalRange() &&
                    mostPlayedStakeLevel == MostPlayedStakeLevel.NL25AndLower)
                {
                    UOPFRBTN.AdviceLink = "46.24. Too High UOPFR Stats on 6max NL25 and lower";
                }

                if (statLeaks[Stat.EAUOPFR].Low &&
                    statLeaks[Stat.MDUOPFR].Low &&
                    statLeaks[Stat.COUOPFR].High &&
                    statLeaks[Stat.BTUOPFR].Check_IsInOptimalRange() &&
                    mostPlayedStakeLevel == MostPlayedStakeLevel.HigherThanNL25)
                {
                    UOPFRBTN.AdviceLink = "46.23. Too High UOPFR Stats on 6max NL50 Zoom and higher";
                }

                if (statLeaks[Stat.EAUOPFR].Check_IsInAcceptableRange() &&
                    statLeaks[Stat.MDUOPFR].High &&
                    statLeaks[Stat.COUOPFR].Check_IsInOptimalRange() &&
                    statLeaks[Stat.BTUOPFR].Low)
                {
                    UOPFRBTN.AdviceLink = "46.19. UOPFR BTN is Too High while UOPFR CO is Too Low";
                }
            }

            // When both aggression stats are flagged too high but their Low flags differ, the
            // PostflopAggression leak is still returned, but with its three advice texts emptied.
            if (statLeaks.TryGetValue(Stat.PostflopAggression, out StatResults.HandStatistics PostflopAggression) &&
               PostflopAggression.OptimalTooHigh &&
                statLeaks.TryGetValue(Stat.PostflopAggressionPercentage, out StatResults.HandStatistics PostflopAggressionPercentage) &&
                PostflopAggressionPercentage.OptimalTooHigh &&
                PostflopAggression.Low != PostflopAggressionPercentage.Low
               )
            {
                PostflopAggression.AdviceLink = string.Empty;
                PostflopAggression.AdviceLinkOptimal = string.Empty;
                PostflopAggression.AdviceLinkTitle = string.Empty;
            }

            // Every rated stat becomes a StatLeak at step 2 with Position.All. Callers receive
            // unflagged stats as well.
            return statLeaks.ToDictionary(x => x.Key, v => GenerateStatLeak(v.Key, tableType, v.Value, 2, Position.All) as Leak);
        }

        /// <summary>
        /// Rates stats for one position with step 3, without the cross-stat rules. The range lists
        /// are padded unless position is All.
        /// </summary>
        public Dictionary<Stat, Leak> AnalyzeStatsByPosition(List<ILeakBusterStat> stats, TableType tableType, MostPlayedStakeLevel mostPlayedStakeLevel, Position position)
        {
            Dictionary<Stat, StatResults.HandStatistics> statLeaks = new Dictionary<Stat, StatResults.HandStatistics>();

            foreach (var stat in stats)
            {
                var leakKeyStat = StatNameFormatter.ParseStat(stat.ClassName);

                // Each stat is rated before the filter, so the finder is called even for stats
                // that are then dropped.
                var cs = BuildStatResult(stat, tableType, mostPlayedStakeLevel, position, 3);

                // Always keeps full-ring results. Short-handed results are kept only when at least
                // one SH limit is non-zero; both zero counts as no short-handed reference for the
                // stat.
                if (cs.IsShorthandedTableType == false || cs.HigherLimitSH != 0 || cs.LowerLimitSH != 0)
                {
                    statLeaks[leakKeyStat] = cs;
                }
            }

            // Step 3 and the requested position go to each StatLeak.
            return statLeaks.ToDictionary(x => x.Key, v => GenerateStatLeak(v.Key, tableType, v.Value, 3, position) as Leak);
        }

        /// <summary>
        /// Reports a hand-group leak for each group listed under the scenario and seat, when at
        /// least two of the player's eight worst losing hand groups belong to it. An unlisted
        /// scenario or seat returns an empty list.
        /// </summary>
        public List<Leak> AnalyzePreflop(List<HandGroup> stats, PreflopScenario preflopScenario, Position position)
        {
            var result = new List<Leak>();

            // Lazy query: groups that lose on average, most negative first, capped at eight. It
            // runs again for each group in the loop below, always against the same stats list.
            var statsPreflop0 = stats.Where(x => x.AveragePerHand < 0).OrderBy(x => x.AveragePerHand).Take(8);

            if (_PreflopLeakHands.TryGetValue(preflopScenario, out Dictionary<Position, Dictionary<StartingHandGroup, int>> dicPreflopLeakingHands))
            {
                if (dicPreflopLeakingHands.TryGetValue(position, out Dictionary<StartingHandGroup, int> leakingHands))
                {
                    foreach (var kv in leakingHands)
                    {
                        // Texts of the hands in this starting-hand group, compared against
                        // HandGroup names.
                        var groupHands = StartingHandLabels.GetHandsText(kv.Key);

                        var relatedStats = statsPreflop0.Where(x => groupHands.Contains(x.Name)).ToList();

                        // Example: if the eight worst groups include two whose names appear in the
                        // connectors texts, a connectors leak is reported. One match is not
                        // enough.
                        if (relatedStats.Count >= 2)
                        {
                            // Name is the short group label, the scenario label and the position,
                            // joined by underscores. The position part is the enum's name text.
                            var name = string.Join("_", StartingHandLabels.GetShortLabel(kv.Key), PreflopScenarioLabels.PreflopScenarioLabelLookup.GetLabel(preflopScenario), position);

                            // Step 4, category 0 and no link. The table's integer, as text, is the
                            // only advice. All hands of the matched groups feed the bb/100 figure,
                            // while only the losing ones are cached.
                            var leak = createMixedHandsLeak(4, name, new List<string>() { kv.Value.ToString() }, relatedStats.SelectMany(x => x.Hands).ToList());

                            // Overrides the link and title for low pocket pairs only in
                            // open-raised pots, and for connectors in every scenario. Other groups
                            // keep the empty link.
                            if (kv.Key == StartingHandGroup.LowPocketPairs && preflopScenario == PreflopScenario.OpenRaised)
                            {
                                leak.AdviceLink = "1.7. Opening too tight when holding pocket pairs is a common leak";

                                leak.AdviceLinkTitle = new Advice(AdviceTexts.Generic_PreflopRangeTooTight, true);
                            }
                            else if (kv.Key == StartingHandGroup.Connectors)
                            {
                                leak.AdviceLink = "26.9. Conservative comments on playing connectors";

                                leak.AdviceLinkTitle = new Advice(AdviceTexts.Generic_ConnectorsRangeTooTight, true);
                            }

                            result.Add(leak);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Adds one step-5 leak for each TroubleHandsGroup value, using the hands of that group's
        /// All spot. Advices are chosen from the sign of the amount recorded for each spot. A group
        /// that matches no advice gets the generic no-leak advice.
        /// </summary>
        public List<Leak> AnalyzeSessions(List<HandsSessions.HandsState> troubleHandsGroupResults)
        {
            var result = new List<Leak>();

            foreach (var level in Enum.GetValues(typeof(TroubleHandsGroup)).Cast<TroubleHandsGroup>())
            {
                // Deferred filter; every later query on hands enumerates it again.
                var hands = troubleHandsGroupResults.Where(x => x.GetGroup() == level);

                var typeKey = TroubleHandsGroupTexts.GetDescription(level);

                // Maps each spot to the amount of its first state; any further states for the same
                // spot are ignored. The branches below index CC, OOP, IP and PFR directly, so the
                // input needs a state for every spot the current group reads. Otherwise the
                // Dictionary indexer throws KeyNotFoundException.
                var spots = hands.GroupBy(x => x.GetSpot()).ToDictionary(x => x.Key, x => x.Select(y => y.GetAmount()).FirstOrDefault());

                var advices = new List<string>();

                // The conditions in each group are independent, so several advices can accumulate
                // for one group.
                if (level == TroubleHandsGroup.Broadway)
                {
                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.OOP] < 0)
                    {
                        advices.Add("5.4. When your holds All Trouble Hands and you are losing in CC and OOP spots, review how you approach playing OOP strategically with marginal hands");
                    }

                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.IP] < 0)
                    {
                        advices.Add("5.5. When your holds All Trouble Hands and you are losing in CC and IP spots, review your defense stats");
                    }

                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.IP] > 0 && spots[TroubleHandsSpot.OOP] > 0)
                    {
                        advices.Add("5.6. When your holds All Trouble Hands and you are winning in CC spots in position, but losing in CC spots OOP, review your defense stats");
                    }

                    if (spots[TroubleHandsSpot.PFR] < 0)
                    {
                        advices.Add("5.7. When your holds All Trouble Hands and you are losing in PFR spots, review your defense against 3 Bets");
                    }
                }
                else if (level == TroubleHandsGroup.LowPocketPairs)
                {
                    // Counts losing hands (NetAmountWon below zero) in the All spot's state, and
                    // three or more adds this advice. With no All state, FirstOrDefault gives 0.
                    if (hands.Where(x => x.GetSpot() == TroubleHandsSpot.All).Select(x => x.Hands.Count(y => y.NetAmountWon < 0M)).FirstOrDefault() >= 3)
                    {
                        advices.Add("5.1. Grinder whose hand Low Pocket Pairs in the showdown, you are not uncommonly losing and not winning further while in a leading position and you typically have weaker hands to show in the showdown");
                    }

                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.OOP] < 0)
                    {
                        advices.Add("5.1. When your holds Low Pocket Pairs and you are losing in CC and OOP spots, review how you approach playing OOP strategically with marginal hands");
                    }

                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.IP] > 0 && spots[TroubleHandsSpot.OOP] > 0)
                    {
                        advices.Add("5.1. When your holds Low Pocket Pairs and you are winning in CC spots in position, but losing in CC spots OOP, review your defense stats");
                    }

                    if (spots[TroubleHandsSpot.PFR] < 0)
                    {
                        advices.Add("5.2. When your holds Low Pocket Pairs and you are losing in PFR spots, review your defense against 3 Bets");
                    }
                }
                else if (level == TroubleHandsGroup.OffsuitConnectors)
                {
                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.OOP] < 0)
                    {
                        advices.Add("5.? When your holds Offsuit Connectors and you are losing in CC and OOP spots, review how you approach playing OOP strategically with marginal hands");
                    }

                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.IP] < 0)
                    {
                        advices.Add("5.? When your holds Offsuit Connectors and you are losing in CC and IP spots, review your defense stats");
                    }

                    if (spots[TroubleHandsSpot.PFR] < 0)
                    {
                        advices.Add("5.? When your holds Offsuit Connectors and you are losing in PFR spots, review your defense against 3 Bets");
                    }
                }
                else if (level == TroubleHandsGroup.SuitedConnectors)
                {
                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.OOP] < 0)
                    {
                        advices.Add("5.? When your holds Suited Connectors and you are losing in CC and OOP spots, review how you approach playing OOP strategically with marginal hands");
                    }

                    if (spots[TroubleHandsSpot.CC] < 0 && spots[TroubleHandsSpot.IP] < 0)
                    {
                        advices.Add("5.? When your holds Suited Connectors and you are losing in CC and IP spots, review your defense stats");
                    }

                    if (spots[TroubleHandsSpot.PFR] < 0)
                    {
                        advices.Add("5.? When your holds Suited Connectors and you are losing in PFR spots, review your defense against 3 Bets");
                    }
                }

                // Ensures every leak carries at least one advice.
                if (advices.Count == 0)
                {
                    advices.Add("5.1. Your hand ranges for Mixed Trouble Hands spots (PFR, CC) do not present an exploitable leak");
                }

                // Hands come from the All spot only. The per-spot states feed nothing but the
                // choice of advice.
                var leak = createMixedHandsLeak(5, typeKey, advices, hands.Where(x => x.GetSpot() == TroubleHandsSpot.All).SelectMany(y => y.Hands).ToList());

                // Low pocket pairs always get the same link and title as the open-raised preflop
                // leak for that group.
                if (level == TroubleHandsGroup.LowPocketPairs)
                {
                    leak.AdviceLink = "1.7. Opening too tight when holding pocket pairs is a common leak";

                    leak.AdviceLinkTitle = new Advice(AdviceTexts.Generic_PreflopRangeTooTight, true);
                }

                result.Add(leak);
            }

            return result;
        }

        /// <summary>
        /// Scores a set of hands. The total net big blinds won becomes a per-hand percentage, which
        /// is adjusted by step, category and hand count into a bb/100 figure. Importance and then
        /// severity are derived from that figure. Every hand counts toward the figure, but only
        /// losing hands (NetAmountWon below zero) are cached for display. An empty list sums to 0
        /// and passes a count of 0.
        /// </summary>
        private Leak createMixedHandsLeak(int step, int category, string typeKey, string link, List<Advice> advices, List<ILeakBusterHand> hands)
        {
            // Sums as decimal and converts to double once; DefaultIfEmpty keeps an empty list at
            // 0.
            var bigBlindsSum = System.Convert.ToDouble(hands.Select(x => x.NetBigBlindsWon).DefaultIfEmpty(0M).Sum());

            // Percentage receives the summed big blinds and the hand count. The adjustment then
            // uses step, category and the same count.
            var bb100 = LeakScoring.LeakCalculator.AdjustByCategoryAndCount(LeakScoring.LeakCalculator.Percentage(bigBlindsSum, hands.Count), step, category, hands.Count);

            var importance = LeakScoring.LeakCalculator.ImportanceFromScore(bb100);

            var severity = LeakScoring.LeakCalculator.SeverityFromImportance(importance);

            return new Leak()
            {
                StepNumber = step,
                Name = typeKey,
                AdviceLink = link,
                Advices = advices,
                BB100 = bb100,
                Importance = importance,
                Severity = severity,
                CachedHands = hands.Where(x => x.NetAmountWon < 0M).ToList(),
            };
        }

        /// <summary>
        /// Wraps each advice text in an Advice and forwards the call.
        /// </summary>
        private Leak createMixedHandsLeak(int step, int category, string typeKey, string link, List<string> advices, List<ILeakBusterHand> hands)
        {
            return createMixedHandsLeak(step, category, typeKey, link, advices.Select(x => new Advice(x)).ToList(), hands);
        }

        /// <summary>
        /// Postflop leaks always use category 0.
        /// </summary>
        private Leak createLeakPostflopStat(int step, string typeKey, string link, List<Advice> advices, List<ILeakBusterHand> hands)
        {
            return createMixedHandsLeak(step, 0, typeKey, link, advices, hands);
        }

        /// <summary>
        /// Leaves the link empty.
        /// </summary>
        private Leak createMixedHandsLeak(int step, int category, string typeKey, List<string> advices, List<ILeakBusterHand> hands)
        {
            return createMixedHandsLeak(step, category, typeKey, string.Empty, advices, hands);
        }

        /// <summary>
        /// Category 0 and no link; most analyzers use this form.
        /// </summary>
        private Leak createMixedHandsLeak(int step, string typeKey, List<string> advices, List<ILeakBusterHand> hands)
        {
            return createMixedHandsLeak(step, 0, typeKey, advices, hands);
        }

        /// <summary>
        /// Sums Bet over every entry whose key occurs as a substring of key, so one looked-up text
        /// can select several entries at once. No match gives 0. A short entry key that happens to
        /// appear inside the text is selected as well.
        /// </summary>
        private double GetSituationalStatsSum(ThreeAndFourBetSpotAnalysis stats, string key)
        {
            return stats.GetStatsByKey().Where(x => key.Contains(x.Key)).Select(x => x.Value.Bet).DefaultIfEmpty(0).Sum();
        }

        /// <summary>
        /// Uses the same matching as GetSituationalStatsSum but totals hand counts instead of Bet
        /// amounts.
        /// </summary>
        private double GetSituationalStatsCountSum(ThreeAndFourBetSpotAnalysis stats, string key)
        {
            return stats.GetStatsByKey().Where(x => key.Contains(x.Key)).Select(x => x.Value.Hands.Count).DefaultIfEmpty(0).Sum();
        }

        /// <summary>
        /// Checks each three- and four-bet spot present in analyses and collects advices from the
        /// signs of situational sums. It adds a step-6 leak for a spot only when that spot produced
        /// advice. The figure covers all hands of the analysis. The cached losing hands are then
        /// narrowed to the hole cards, positions or exclusions tied to the advices raised. Finally,
        /// each cold-call spot is compared with its three-bet counterpart.
        /// </summary>
        public List<Leak> AnalyzeThreeAndFourBet(Dictionary<ThreeAndFourBetStepSpot, ThreeAndFourBetSpotAnalysis> analyses)
        {
            var leaks = new List<Leak>();

            // Reused by each TryGetValue below. Each block reads it only inside its own if.
            ThreeAndFourBetSpotAnalysis analysis;

            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.ThreeBet, out analysis))
            {
                var advices = new List<string>();

                // Hole-card texts tied to the advices raised; texts that repeat across advices
                // collapse into one.
                var holeCards = new HashSet<string>();

                // Each check sums the Bet of the entries its key text selects. A negative total
                // raises the advice and records its hole cards.
                if (GetSituationalStatsSum(analysis, LookupText(21472)) < 0)
                {
                    advices.Add(LookupText(21594));

                    holeCards.AddRange(LookupTexts(21606, 21616, 21626, 21636, 21646, 21656, 21666, 21676, 21686, 21696, 21706, 21716, 21726, 21736, 21746));
                }

                // This advice needs the first selection to be winning and the second to be losing.
                // A zero on either side raises nothing.
                if (GetSituationalStatsSum(analysis, LookupText(21756)) > 0 && GetSituationalStatsSum(analysis, LookupText(21942)) < 0)
                {
                    advices.Add(LookupText(22128));

                    holeCards.AddRange(LookupTexts(22140, 22150, 22160, 22170, 22180, 22190, 22200, 22210, 22220, 22230, 22240, 22250, 22260, 22270, 22280, 22290, 22300, 22310, 22320, 22330, 22340, 22350, 22360));
                }

                if (GetSituationalStatsSum(analysis, LookupText(22370)) < 0)
                {
                    advices.Add(LookupText(22500));

                    holeCards.AddRange(LookupTexts(21606, 21616, 21626, 21636, 21646, 21656, 21666, 21676, 22512, 22522, 22532, 22542, 22552, 22562, 22572, 22582));
                }

                if (GetSituationalStatsSum(analysis, LookupText(22592)) < 0)
                {
                    advices.Add(LookupText(22610));

                    holeCards.AddRange(LookupTexts(22622, 22632));
                }

                if (GetSituationalStatsSum(analysis, LookupText(22642)) < 0)
                {
                    advices.Add(LookupText(22716));

                    holeCards.AddRange(LookupTexts(22728, 22738, 22748, 22758, 22768, 22778, 22788, 22798, 22808));
                }

                if (advices.Count > 0)
                {
                    // Step 6 and category 0. The figure is computed over every hand in the
                    // analysis.
                    var leak = createMixedHandsLeak(6, LookupText(22818), advices, analysis.Hands);

                    // Narrows the cached losing hands to those whose HoleCardString was recorded
                    // above. Losing hands with other cards drop from display but still count in
                    // the bb/100 figure.
                    leak.CachedHands = leak.CachedHands.Where(x => holeCards.Contains(x.HoleCardString)).ToList();

                    leaks.Add(leak);
                }
            }

            // Same pattern as the ThreeBet block: each negative selection adds its advice and hole
            // cards.
            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.CalledThreeBet, out analysis))
            {
                var advices = new List<string>();

                var holeCards = new HashSet<string>();

                if (GetSituationalStatsSum(analysis, LookupText(22832)) < 0)
                {
                    advices.Add(LookupText(22870));

                    holeCards.AddRange(LookupTexts(22882, 22890, 22898, 22906, 22914, 22922));
                }

                if (GetSituationalStatsSum(analysis, LookupText(22930)) < 0)
                {
                    advices.Add(LookupText(22980));

                    holeCards.AddRange(LookupTexts(22992, 23002, 23012, 23022, 23032, 23042));
                }

                if (GetSituationalStatsSum(analysis, LookupText(23052)) < 0)
                {
                    advices.Add(LookupText(23118));

                    holeCards.AddRange(LookupTexts(21676, 21666, 21656, 21646, 21636, 21626, 21616, 21606));
                }

                if (GetSituationalStatsSum(analysis, LookupText(23130)) < 0)
                {
                    advices.Add(LookupText(23196));

                    holeCards.AddRange(LookupTexts(22582, 22572, 22562, 22552, 22542, 22532, 22522, 22512));
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(23208), advices, analysis.Hands);

                    leak.CachedHands = leak.CachedHands.Where(x => holeCards.Contains(x.HoleCardString)).ToList();

                    leaks.Add(leak);
                }
            }

            // Same pattern. Some key texts are shared with the called-three-bet block but raise
            // different advice texts here.
            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.CalledThreeBetWithWeakHands, out analysis))
            {
                var advices = new List<string>();

                var holeCards = new HashSet<string>();

                if (GetSituationalStatsSum(analysis, LookupText(23232)) < 0)
                {
                    advices.Add(LookupText(23378));

                    holeCards.AddRange(LookupTexts(23390, 23400, 23410, 23420, 23430, 23440, 23450, 23460, 23470, 22728, 22738, 22748, 22758, 22768, 22778, 22788, 22798, 22808));
                }

                if (GetSituationalStatsSum(analysis, LookupText(22832)) < 0)
                {
                    advices.Add(LookupText(23480));

                    holeCards.AddRange(LookupTexts(22882, 22890, 22898, 22906, 22914, 22922));
                }

                if (GetSituationalStatsSum(analysis, LookupText(23492)) < 0)
                {
                    advices.Add(LookupText(23542));

                    holeCards.AddRange(LookupTexts(22992, 23002, 23012, 23022, 23032, 23042));
                }

                if (GetSituationalStatsSum(analysis, LookupText(23052)) < 0)
                {
                    advices.Add(LookupText(23554));

                    holeCards.AddRange(LookupTexts(21676, 21666, 21656, 21646, 21636, 21626, 21616, 21606));
                }

                if (GetSituationalStatsSum(analysis, LookupText(23130)) < 0)
                {
                    advices.Add(LookupText(23566));

                    holeCards.AddRange(LookupTexts(22512, 22522, 22532, 22542, 22552, 22562, 22572, 22582));
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(23578), advices, analysis.Hands);

                    leak.CachedHands = leak.CachedHands.Where(x => holeCards.Contains(x.HoleCardString)).ToList();

                    leaks.Add(leak);
                }
            }

            // Repeats the first three ThreeBet checks and hole cards, with advice texts of its
            // own.
            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.ThreeBetWithNonPremium, out analysis))
            {
                var advices = new List<string>();

                var holeCards = new HashSet<string>();

                if (GetSituationalStatsSum(analysis, LookupText(21472)) < 0)
                {
                    advices.Add(LookupText(23644));

                    holeCards.AddRange(LookupTexts(21606, 21616, 21626, 21636, 21646, 21656, 21666, 21676, 21686, 21696, 21706, 21716, 21726, 21736, 21746));
                }

                if (GetSituationalStatsSum(analysis, LookupText(21756)) > 0 && GetSituationalStatsSum(analysis, LookupText(21942)) < 0)
                {
                    advices.Add(LookupText(23656));

                    holeCards.AddRange(LookupTexts(22140, 22150, 22160, 22170, 22180, 22190, 22200, 22210, 22220, 22230, 22240, 22250, 22260, 22270, 22280, 22290, 22300, 22310, 22320, 22330, 22340, 22350, 22360));
                }

                if (GetSituationalStatsSum(analysis, LookupText(22370)) < 0)
                {
                    advices.Add(LookupText(23668));

                    holeCards.AddRange(LookupTexts(21606, 21616, 21626, 21636, 21646, 21656, 21666, 21676, 22512, 22522, 22532, 22542, 22552, 22562, 22572, 22582));
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(23680), advices, analysis.Hands);

                    leak.CachedHands = leak.CachedHands.Where(x => holeCards.Contains(x.HoleCardString)).ToList();

                    leaks.Add(leak);
                }
            }

            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.ThreeBetSqueezedWithNonPremium, out analysis))
            {
                var advices = new List<string>();

                var holeCards = new HashSet<string>();

                // Only a losing preflop pot triggers this spot, and then exactly one advice is
                // added. If the hand count under the first key text is lower than under the
                // second, the first advice is used; otherwise the second.
                if (analysis.GetPreflopPot() < 0)
                {
                    if (GetSituationalStatsCountSum(analysis, LookupText(21756)) < GetSituationalStatsCountSum(analysis, LookupText(23724)))
                    {
                        advices.Add(LookupText(23830));

                        holeCards.AddRange(LookupTexts(22512, 22522, 22532, 22542, 22552, 22562, 22572, 22582, 21636, 21646, 21656, 21666, 21676));
                    }
                    else
                    {
                        advices.Add(LookupText(23842));

                        holeCards.AddRange(LookupTexts(23390, 23854, 23864, 22622, 22728, 23874, 23884, 22632, 23002, 22992, 23032, 23022, 23894, 23904));
                    }
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(23914), advices, analysis.Hands);

                    leak.CachedHands = leak.CachedHands.Where(x => holeCards.Contains(x.HoleCardString)).ToList();

                    leaks.Add(leak);
                }
            }

            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.ThreeBetWithHighSuitedConnectors, out analysis))
            {
                var advices = new List<string>();

                // Set in the two cases where the three-bet amount is losing.
                var filterLatePositions = false;

                // Three cases, by the signs of preflop pot and three-bet amount: both losing; pot
                // winning with the three-bet losing; pot losing with the three-bet winning. Both
                // winning, or a zero in either value, matches none of them and adds no leak.
                if (analysis.GetPreflopPot() < 0 && analysis.GetThreeBetAmount() < 0)
                {
                    advices.Add(LookupText(23968));

                    filterLatePositions = true;
                }
                else if (analysis.GetPreflopPot() > 0 && analysis.GetThreeBetAmount() < 0)
                {
                    advices.Add(LookupText(23980));

                    filterLatePositions = true;
                }
                else if (analysis.GetPreflopPot() < 0 && analysis.GetThreeBetAmount() > 0)
                {
                    advices.Add(LookupText(23992));
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(24004), advices, analysis.Hands);

                    if (filterLatePositions)
                    {
                        // Keeps only cached hands whose Position equals PositionType 6 or 5.
                        // Without the flag, every losing hand stays.
                        leak.CachedHands = leak.CachedHands.Where(x => x.Position == (PositionType)6 || x.Position == (PositionType)5).ToList();
                    }

                    leaks.Add(leak);
                }
            }

            // Same three cases and position filter as the high suited connector block.
            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.ThreeBetWithLowSuitedConnectors, out analysis))
            {
                var advices = new List<string>();

                var filterLatePositions = false;

                if (analysis.GetPreflopPot() < 0 && analysis.GetThreeBetAmount() < 0)
                {
                    advices.Add(LookupText(24038));

                    filterLatePositions = true;
                }
                else if (analysis.GetPreflopPot() > 0 && analysis.GetThreeBetAmount() < 0)
                {
                    advices.Add(LookupText(24050));

                    filterLatePositions = true;
                }
                else if (analysis.GetPreflopPot() < 0 && analysis.GetThreeBetAmount() > 0)
                {
                    advices.Add(LookupText(24062));
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(24074), advices, analysis.Hands);

                    if (filterLatePositions)
                    {
                        leak.CachedHands = leak.CachedHands.Where(x => x.Position == (PositionType)6 || x.Position == (PositionType)5).ToList();
                    }

                    leaks.Add(leak);
                }
            }

            if (analyses.TryGetValue(ThreeAndFourBetStepSpot.FourBetWithWeakHands, out analysis))
            {
                var advices = new List<string>();

                // Unlike the blocks above, these hole cards are removed from the cached hands
                // rather than kept.
                var excludedHoleCards = new HashSet<string>();

                var keepAllHands = false;

                // Only a losing preflop pot raises advice. When the pot is lower than the sum
                // under the key text, for example a pot of −40 against −25, the first advice is
                // added with cards to exclude. Otherwise the second advice keeps every losing
                // hand.
                if (analysis.GetPreflopPot() < 0)
                {
                    if (analysis.GetPreflopPot() < GetSituationalStatsSum(analysis, LookupText(24106)))
                    {
                        advices.Add(LookupText(24260));

                        excludedHoleCards.AddRange(LookupTexts(23390, 23400, 23410, 23420, 23430, 23440, 23450, 23460, 23470, 23874, 22728, 22738, 22748, 22758, 22768, 22778, 22788, 22798, 22808));
                    }
                    else
                    {
                        advices.Add(LookupText(24272));

                        keepAllHands = true;
                    }
                }

                if (advices.Count > 0)
                {
                    var leak = createMixedHandsLeak(6, LookupText(24284), advices, analysis.Hands);

                    if (!keepAllHands && excludedHoleCards.Count > 0)
                    {
                        leak.CachedHands = leak.CachedHands.Where(x => !excludedHoleCards.Contains(x.HoleCardString)).ToList();
                    }

                    leaks.Add(leak);
                }
            }

            // Each pair is a cold-call spot and its three-bet counterpart. A pair is judged only
            // when both analyses exist.
            var spotPairs = new List<Tuple<ThreeAndFourBetStepSpot, ThreeAndFourBetStepSpot>>()
            {
                Tuple.Create(ThreeAndFourBetStepSpot.ColdCallWithLowPocketPairs, ThreeAndFourBetStepSpot.ThreeBetWithLowPocketPairs),
                Tuple.Create(ThreeAndFourBetStepSpot.ColdCallWithReasonableHands, ThreeAndFourBetStepSpot.ThreeBetWithReasonableHands),
                Tuple.Create(ThreeAndFourBetStepSpot.ColdCallWithLowSuitedConnectors, ThreeAndFourBetStepSpot.ThreeBetWithLowSuitedConnectors),
                Tuple.Create(ThreeAndFourBetStepSpot.ColdCallWithHighSuitedConnectors, ThreeAndFourBetStepSpot.ThreeBetWithHighSuitedConnectors),
            };

            foreach (var spotPair in spotPairs)
            {
                if (analyses.TryGetValue(spotPair.Item1, out ThreeAndFourBetSpotAnalysis coldCall) && analyses.TryGetValue(spotPair.Item2, out ThreeAndFourBetSpotAnalysis threeBet))
                {
                    var name = string.Empty;

                    var advices = new List<string>();

                    var threeBetLeaking = false;

                    var coldCallLeaking = false;

                    // The rule set is picked from the spot the three-bet analysis reports, not
                    // from the tuple. A spot that matches none leaves name empty, so no leak is
                    // added.
                    if (threeBet.GetSpot() == ThreeAndFourBetStepSpot.ThreeBetWithLowPocketPairs)
                    {
                        name = LookupText(24334);

                        // The first two cases exclude each other; the third is checked separately
                        // and can add a second advice. Worked example: three-bet −5 and cold call
                        // −10 match the second case, because −5 > −10, and also the third, because
                        // both are negative, giving two advices.
                        if (threeBet.GetThreeBetAmount() > 0 && threeBet.GetThreeBetAmount() > coldCall.GetThreeBetAmount())
                        {
                            advices.Add(LookupText(24486));

                            threeBetLeaking = true;
                        }
                        else if (threeBet.GetThreeBetAmount() < 0 && threeBet.GetThreeBetAmount() > coldCall.GetThreeBetAmount())
                        {
                            advices.Add(LookupText(24498));

                            threeBetLeaking = true;

                            coldCallLeaking = true;
                        }

                        if (threeBet.GetThreeBetAmount() < 0 && coldCall.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(24510));

                            threeBetLeaking = true;

                            coldCallLeaking = true;
                        }
                    }
                    else if (threeBet.GetSpot() == ThreeAndFourBetStepSpot.ThreeBetWithReasonableHands)
                    {
                        name = LookupText(24522);

                        if (threeBet.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(24682));

                            threeBetLeaking = true;
                        }

                        if (coldCall.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(24694));

                            coldCallLeaking = true;
                        }
                    }
                    else if (threeBet.GetSpot() == ThreeAndFourBetStepSpot.ThreeBetWithLowSuitedConnectors)
                    {
                        name = LookupText(24706);

                        if (threeBet.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(24834));

                            threeBetLeaking = true;
                        }

                        if (coldCall.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(24846));

                            coldCallLeaking = true;
                        }
                    }
                    else if (threeBet.GetSpot() == ThreeAndFourBetStepSpot.ThreeBetWithHighSuitedConnectors)
                    {
                        name = LookupText(24858);

                        if (threeBet.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(24990));

                            threeBetLeaking = true;
                        }

                        if (coldCall.GetThreeBetAmount() < 0)
                        {
                            advices.Add(LookupText(25002));

                            coldCallLeaking = true;
                        }
                    }

                    // A leak is added whenever a name was set, even if no advice condition held;
                    // such a leak carries an empty advice list.
                    if (name.Length > 0)
                    {
                        // The figure covers both sides' backup hands, and the cache starts as the
                        // losing hands among them.
                        var leak = createMixedHandsLeak(6, name, advices, coldCall.GetBackupHands().Concat(threeBet.GetBackupHands()).ToList());

                        // When exactly one side leaks, the cache is replaced by that side's whole
                        // backup list, winners included. When both or neither leak, the losing
                        // hands of both sides stay.
                        if (!threeBetLeaking && coldCallLeaking)
                        {
                            leak.CachedHands = coldCall.GetBackupHands();
                        }
                        else if (threeBetLeaking && !coldCallLeaking)
                        {
                            leak.CachedHands = threeBet.GetBackupHands();
                        }

                        leaks.Add(leak);
                    }
                }
            }

            return leaks;
        }

        /// <summary>
        /// Adds one step-7 leak for each spot key, with no filtering.
        /// </summary>
        public List<Leak> AnalyzeHandsByStake(Dictionary<int, List<ILeakBusterHand>> handsBySpot)
        {
            var leaks = new List<Leak>();

            foreach (var kv in handsBySpot)
            {
                var spot = kv.Key;

                var hands = kv.Value;

                // Description, actions and link all come from ColdCallLeakFilter, keyed by the
                // integer spot.
                var name = ColdCallLeakFilter.GetSpotDescription(spot);

                var advices = ColdCallLeakFilter.GetSpotActions(spot);

                var link = ColdCallLeakFilter.FormatSpotLabel(spot);

                // The spot key is also passed as the category for the scoring adjustment.
                var leak = createMixedHandsLeak(7, spot, name, link, advices, hands);

                leaks.Add(leak);
            }

            return leaks;
        }

        /// <summary>
        /// Handles each postflop spot in iStats by inspecting up to five ordered statistics. It
        /// chooses one statistic, and one or more advices, from which statistics lose (GetMinimum
        /// below zero) and from their relative hand counts. A step-8 leak is added only when a
        /// statistic was chosen. Each branch reads the positions it names without null checks, so a
        /// spot must supply at least that many statistics.
        /// </summary>
        public List<Leak> AnalyzePostflop(Dictionary<PostflopAnalysisStepSpot, List<HandStatisticsModels.HandStatistics>> iStats, PlayerPositionStats positionStats)
        {
            List<Leak> leaks = new List<Leak>();

            foreach (PostflopAnalysisStepSpot key in iStats.Keys)
            {
                var stats = iStats[key];

                // Used as the leak name for the spot.
                var handType = PreflopLeakChecks.GetExplanation(key);

                // Passed as the leak's link.
                var aggrTag = PreflopLeakChecks.FindSummary(key);

                var advices = new List<string>();

                // Advices with format arguments go here directly. The plain texts in advices are
                // appended after them at the end, so formatted advices come first.
                var adviceItems = new List<Advice>();

                // Stays null when no branch picks a statistic, which suppresses the leak for that
                // spot.
                var stat = default(HandStatisticsModels.HandStatistics);

                // Positional unpacking; a missing entry becomes null.
                var one = stats.Count > 0 ? stats[0] : null;

                var two = stats.Count > 1 ? stats[1] : null;

                var three = stats.Count > 2 ? stats[2] : null;

                var four = stats.Count > 3 ? stats[3] : null;

                var five = stats.Count > 4 ? stats[4] : null;

                if (key == PostflopAnalysisStepSpot.Preflop_1_4BetBluffingTooOften)
                {
                    var advice1 = "12.1. Review your range of hands when folding to a 4 Bet";

                    var advice2 = "12.2. Review your range of hands when 3 Betting";

                    // If the first statistic loses, a winning second one takes the choice with
                    // advice2; otherwise the first is kept with advice1. A first statistic that
                    // does not lose raises nothing.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() > 0)
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Preflop_2_Calling3BetsOutOfPosition2277)
                {
                    var advice1 = "22.11. Analysis 7777";

                    var advice2 = "22.12. Analysis 7277";

                    var advice3 = "22.13. Analysis 7227";

                    var advice4 = "22.10. Grinder calls too frequently outside Big Blind with connectors, weak kings, suited one-gappers and weak Ae";

                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0)
                        {
                            if (three.GetMinimum() < 0 && three.GetMinimum() < 0)
                            {
                                stat = three;

                                advices.Add(advice4);
                            }
                            else if (three.GetMinimum() < 0 && three.GetMinimum() > 0)
                            {
                                stat = two;

                                advices.Add(advice2);
                            }
                            else if (three.GetMinimum() > 0 && three.GetMinimum() > 0)
                            {
                                stat = one;

                                advices.Add(advice1);
                            }
                        }
                        else if (three.GetMinimum() < 0 && three.GetMinimum() > 0)
                        {
                            stat = three;

                            advices.Add(advice3);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Preflop_3_3BetsOutOfPositionWithMarginalHands)
                {
                    var advice1 = "22.4. Winnings in marginal holdings - low Broadway connectors or Single Gaps - 3Bet from EP or from CO";

                    var advice2 = "22.5. Grinder 3-Bets too wide when folding to a CO or BTN raise - review the 3-Bet range, particularly in regards to one-gappers and low value connectors";

                    // A losing second statistic always wins the choice. The first is picked only
                    // when it is losing and the second is not.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0)
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                    else if (two.GetMinimum() < 0)
                    {
                        stat = two;

                        advices.Add(advice2);
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Preflop_4_OpenRaisingDominatedAcesInEarlyPosition)
                {
                    var advice1 = "22.6. When facing 4-Bets grinders are calling too wide with connectors, suited one-gappers and weak Ace-x";

                    var advice2 = "22.7. Winnings after open raising dominated Ax with limpers - review your plan post-flop on future hands";

                    var valueDifference2 = two;

                    // Only a losing first statistic raises anything. If the second also loses, the
                    // choice moves to the second.
                    if (one.GetMinimum() < 0)
                    {
                        if (valueDifference2.GetMinimum() < 0)
                        {
                            stat = valueDifference2;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Preflop_5_OverIsolatingLimpersFromPositionWithMarginalHands)
                {
                    var advice1 = "22.14. Playing Against Too Many Opponents";

                    var advice2 = "22.15. Over-isolating limpers with connectors, single-gappers and weak dominated Broadways";

                    var valueDifference = two;

                    // Same shape as the previous spot, with its own texts.
                    if (one.GetMinimum() < 0)
                    {
                        if (valueDifference.GetMinimum() < 0)
                        {
                            stat = valueDifference;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_1_CallingAFlopRaiseWithPocketPairsThatArentOverPairsOnCoordinatedBoards)
                {
                    var advice1 = "26.1. Analizing your strategy after calling an open raise from an IP opponent";

                    var advice2 = "26.2. Outside the study of 3-bet Single Raise Pot (3BSRP), most of your wins are coming from DB, rather than from SB";

                    var advice3 = "26.3. Winning after 3-betting the blind when playing 3 Bet Single Raised Pot (3BSRP)";

                    var advice4 = "26.4. Winning after 3-betting the blind when playing 3 Bet Single Raised Pot (3BSRP), but you are mainly winning with some supermarginal PPs";

                    // With a losing first statistic, a second with fewer than half its hands moves
                    // the choice to the third. The third's maximum then picks the text: up to 40
                    // gives advice3, above 40 gives advice4, and the maximum is shown to one
                    // decimal in invariant culture. Example: 20 and 8 hands choose the third; 20
                    // and 10 choose the second.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.Hands.Count < (0.5 * one.Hands.Count))
                        {
                            stat = three;

                            adviceItems.Add(new Advice(three.GetMaximum() <= 40 ? advice3 : advice4, new string[] { three.GetMaximum().ToString("N1", System.Globalization.CultureInfo.InvariantCulture) }));
                        }
                        else
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                    }
                    else if (one.Hands.Count > 0)
                    {
                        stat = one;

                        advices.Add(advice1);
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_2_CallingAFlopRaiseWithOverPairsOnCoordinatedBoards)
                {
                    var advice1 = "26.5. Playing sets on boards with draws: Wrap draws (Low force)";

                    var advice2 = "26.6. Playing overpairs on boards with draws: A reasonable amount of hands were additionally played after calling the flop raise with an overpair of PPs";

                    var advice3 = "26.7. Playing overpairs on boards with draws: A reasonable amount of winnings were additionally played after calling the flop raise with an overpair of PPs";

                    // This spot always chooses a statistic. A losing first one defers to the
                    // second when the second has at least half its hands. Failing that, a losing
                    // second one is taken. Otherwise the one with more hands wins, and a tie goes
                    // to the second.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.Hands.Count >= (0.5 * one.Hands.Count))
                        {
                            stat = two;

                            adviceItems.Add(new Advice(advice2));
                        }
                        else
                        {
                            stat = one;

                            adviceItems.Add(new Advice(advice1));
                        }
                    }
                    else if (two.GetMinimum() < 0)
                    {
                        stat = two;

                        adviceItems.Add(new Advice(advice2));
                    }
                    else if (one.Hands.Count > two.Hands.Count)
                    {
                        stat = one;

                        adviceItems.Add(new Advice(advice1));
                    }
                    else
                    {
                        stat = two;

                        adviceItems.Add(new Advice(advice2));
                    }

                    // Adds the extra advice with the chosen statistic's maximum when it exceeds
                    // 50; for example, 62.5 is shown as "62.5".
                    if (stat != null && stat.GetMaximum() > 50)
                    {
                        adviceItems.Add(new Advice(advice3, new string[] { stat.GetMaximum().ToString("N1", System.Globalization.CultureInfo.InvariantCulture) }));
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_3_CheckCallWithMiddleOrBottomPair)
                {
                    var advice1 = "26.8. Grinder is calling down too many flop raises with MP and BP hands against 8 players NL25, and tags are losing in these spots, or are beginners";

                    var advice2 = "26.9. Grinder is calling down too many flop raises with MP and BP hands against 7 players NL25, and tags are losing in these spots";

                    var advice3 = "26.10. Grinder is calling down too many flop raises with MP and BP hands against 7 players NL25, and tags are also playing these spots very well. Retain or slightly increase exploitative stat in this spot";

                    var advice4 = "26.11. An unexpectedly high number of hands played when grinder is in the middle of a round robin flop raise, and opponents were playing well and making money. Grinder is wrongly playing middle and bottom pairs too high up in the rounds";

                    // Checks run from most to least specific. Second and third both losing pick
                    // the first statistic with advice1. Only the second losing picks the second.
                    // Only the third losing looks at the fourth to choose between advice4 and
                    // advice3.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0 && three.GetMinimum() < 0)
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                        else if (two.GetMinimum() < 0)
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else if (three.GetMinimum() < 0)
                        {
                            if (four.GetMinimum() < 0)
                            {
                                stat = four;

                                advices.Add(advice4);
                            }
                            else
                            {
                                stat = three;

                                advices.Add(advice3);
                            }
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_4_CheckCallWithMiddleOrBottomPairIn3BetPotNotAs3Bettor)
                {
                    var advice1 = "42.1. Grinder is calling flop C-bets too wide when he is not the 3-Bettor. Too wide bottom and middle pairs that are very likely behind, crushing the grinder in instances";

                    var advice2 = "42.2. An unexpectedly high number of hands played in the case of a c-bet on the flop that improved in the 3-bet pot, flop raise. It is advised to retain or slightly increase exploitative stat in this spot";

                    // The second statistic is chosen when it loses and has at least half the
                    // first's hands, or when it is the only one losing. Otherwise a losing first
                    // statistic is kept.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0 && two.Hands.Count >= (0.5 * one.Hands.Count))
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                    else if (two.GetMinimum() < 0)
                    {
                        stat = two;

                        advices.Add(advice2);
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_5_CheckCallWithMiddleOrBottomPairIn3BetPotAs3Bettor)
                {
                    var advice1 = "Leak. 42.3. The Problem is that grinder is playing too many hands against c-bets on the flop as the 3-Bettor";

                    var advice2 = "42.4. Grinder is playing too many hands against a C-Bet on the flop as the 3-Bettor, but he is making money. It is advised to retain or slightly increase exploitative stat in this spot";

                    var advice3 = "42.5. Grinder is playing too many hands against a C-Bet on the flop as the 3-Bettor, but he is making money. It is advised to retain or slightly increase exploitative stat in this spot (Analysis shows better play on flop raises stats)";

                    // The player's ThreeBet stat as a percentage, or 0 when that stat is absent.
                    // For example, 0.072 becomes 7.2, which selects advice2 because it is at least
                    // 6; lower values select advice3. It is computed on every visit to this spot.
                    var threeBetPercent = positionStats.Stats.Where(x => StatNameFormatter.ParseStat(x.ClassName) == Stat.ThreeBet).Select(x => System.Convert.ToDouble(x.Value) * 100).FirstOrDefault();

                    var threeBetText = threeBetPercent.ToString("N1", System.Globalization.CultureInfo.InvariantCulture);

                    if (one.GetMinimum() < 0)
                    {
                        // This path needs only that the second statistic hold at least half the
                        // first's hands, not that it lose.
                        if (two.Hands.Count >= (0.5 * one.Hands.Count))
                        {
                            stat = two;

                            adviceItems.Add(new Advice(threeBetPercent >= 6 ? advice2 : advice3, new string[] { threeBetText }));
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                    else if (two.GetMinimum() < 0)
                    {
                        stat = two;

                        adviceItems.Add(new Advice(threeBetPercent >= 6 ? advice2 : advice3, new string[] { threeBetText }));
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_6_CheckAndCallOOPWithFlushDraw)
                {
                    var advice1 = "26.12. Analysis, and also reviewing offline hands, show that the grinder is mostly losing with over readraws, e.g. with NSD changing to a FD at the turn, or with 2 overs. Unless stat shows this playstyle is unprofitable, it is better to retain the higher exploitative stat and improve direction after his open raises";

                    var advice2 = "26.13. 2-barreling flush draws is too loose if hand is planning to get to check-call in some cases";

                    if (one.GetMinimum() < 0)
                    {
                        // Example: with 50 hands in the first statistic, a second with 10 or fewer
                        // hands is chosen with advice2; 11 or more keeps the first.
                        if (two.Hands.Count <= (0.2 * one.Hands.Count))
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Flop_7_Flopping2PairOr3OfAKind)
                {
                    var advice10 = "26.? Grinder is risking too many lines with 2 Pairs, even when these 2 pairs are not that strong. A {advice59.? check is advised versus higher exploitative stat";

                    // Any hands at all raise this advice, whatever their result.
                    if (one.Hands.Count > 0)
                    {
                        stat = one;

                        advices.Add(advice10);
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Turn_1_CheckCallMiddleOrBottomPairOnTheTurn)
                {
                    var advice1 = "26.14. Grinder is calling down many barrels when they hold a pair that is not strong enough to call or lead with";

                    var advice2 = "26.15. Grinder is calling down many barrels when they hold a pair that is not strong enough to call or lead with, some positional spots are giving good value to the grinder";

                    var advice3 = "26.16. Grinder is calling down many barrels when they hold a pair that is not strong enough to call or lead with, spots where grinder is wrongly playing his weak pairs at the turn, more often than not in a winning way (Analysis shows mistake of folding pairs at the turn after calling flop raises)";

                    // A losing first statistic always yields a choice. Second and third both
                    // losing picks the third; only the second losing picks the second; otherwise
                    // the first is used.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0 && three.GetMinimum() < 0)
                        {
                            stat = three;

                            advices.Add(advice3);
                        }
                        else if (two.GetMinimum() < 0)
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Turn_2_CheckCallingWithDrawsOnTheTurn)
                {
                    var advice1 = "26.17. Check calls with draws on the turn do not go to showdown, and stats in this spot show that grinder is losing in those";

                    var advice2 = "26.18. Reviewing check calls by opponents with draws at the turn when grinder 4last barrel, analysis shows mistakes in playing with draws at the turn after checking the flop, e.g. check calling turn with NFDs, and opponent is making AK high at the river very often";

                    // Exactly one losing statistic picks itself. When both minima are negative,
                    // the more negative average wins, with ties going to the second. If either
                    // average is not negative, nothing is chosen.
                    if (one.GetMinimum() < 0 && two.GetMinimum() >= 0)
                    {
                        stat = one;

                        advices.Add(advice1);
                    }
                    else if (two.GetMinimum() < 0 && one.GetMinimum() >= 0)
                    {
                        stat = two;

                        advices.Add(advice2);
                    }
                    else if (one.GetAverage() < 0 && two.GetAverage() < 0)
                    {
                        if (one.GetAverage() < two.GetAverage())
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                        else
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.Turn_3_CallWithSmallPairsOnTheTurn)
                {
                    var advice1 = "26.19. Call/checkdown with middle and low pairs at the turn, or improved hands, or weeker pairs, and stats in this spot show all hands lose";

                    var advice2 = "26.20. Call/checkdown with middle, low and weaker pairs at the turn, and stats in this spot show they do not lose";

                    var advice3 = "26.21. Call/checkdown with middle and low pairs at the turn, or improved hands, or weeker pairs, and oftentimes losing. Some high value hands can be checked-called at the turn, e.g. flopped 3-of-a-Kind (may lose to a queen) or 2Pair (may lose to flush draws), but in cases where (paired) ace draws come at the turn, these thelper hands are often losing in this spot, and hands are missing value by betting sizings that are too small on the turn";

                    // If only the third statistic loses, none of the inner cases matches and
                    // nothing is chosen.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0 && three.GetMinimum() < 0)
                        {
                            stat = three;

                            advices.Add(advice3);
                        }
                        else if (two.GetMinimum() < 0)
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else if (two.GetMinimum() >= 0 && three.GetMinimum() >= 0)
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.River_1_BetCheckBluffedRiverOnDrawHeavyBoard)
                {
                    var advice1 = "42.6. Bluffbetting too often on the turn and river on dry action";

                    // Any losing result in the first statistic raises the single advice.
                    if (one.GetMinimum() < 0)
                    {
                        stat = one;

                        advices.Add(advice1);
                    }
                }
                else if (key == PostflopAnalysisStepSpot.River_2_FlopTopPairOrOverPairTurnAndRiverAreChecked)
                {
                    var advice1 = "26.? Grinder is playing too many hands on rivers after flop absolutely strongest holdings like TP+ or overpairs, losing in these spots";

                    // Any hands at all raise this advice.
                    if (one.Hands.Count > 0)
                    {
                        stat = one;

                        advices.Add(advice1);
                    }
                }
                else if (key == PostflopAnalysisStepSpot.River_3_CheckCallingWithWeakMadeHandsOnAll3Streets)
                {
                    var advice1 = "26.24. Hands check/called one 2x pot sizing bet at river, that were not strong holdings (one pair or less). Definitely will lose against this amount of barrels holding less than a made hand, unless hand palyed was holding some SDV, which is not the spot to check call";

                    var advice2 = "26.25. Hands check/called one 2x pot sizing bet at river, that were not strong holdings (one pair or less). What lost the grinder his money is he is playing against 3 barrels most usually, including check down this holdings. This spot is not auto river bluff catches against very strong barreling damage, so showdown values may be very unreliable";

                    // A losing second statistic takes precedence over the first.
                    if (one.GetMinimum() < 0)
                    {
                        if (two.GetMinimum() < 0)
                        {
                            stat = two;

                            advices.Add(advice2);
                        }
                        else
                        {
                            stat = one;

                            advices.Add(advice1);
                        }
                    }
                }
                else if (key == PostflopAnalysisStepSpot.River_4_BetSizingOnTheRiverIsTooSmall)
                {
                    var advice1 = "26.26. In some spots, grinders ChecksShowdown has been turned into Bet & FoldShowdown";

                    if (one.Hands.Count > 0)
                    {
                        stat = one;

                        advices.Add(advice1);
                    }
                }

                // Appends the plain texts after any formatted advices and records the chosen
                // statistic's hands. createLeakPostflopStat caches only the losing ones.
                if (stat != null)
                {
                    adviceItems.AddRange(advices.Select(x => new Advice(x)));

                    leaks.Add(createLeakPostflopStat(8, handType, aggrTag, adviceItems, stat.Hands));
                }
            }

            return leaks;
        }
    }
}
