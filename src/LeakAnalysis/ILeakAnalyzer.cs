/*
 * Contract for leak detection, where each method turns a different grouping of stats or hands into
 * leaks. Table and position analyses return leaks keyed by stat. Preflop, session, three- and
 * four-bet, stake and postflop analyses return plain lists.
 */
using System.Collections.Generic;
using LeakBuster.Models;
using SelvoLio;

namespace LeakAnalysis
{
    internal interface ILeakAnalyzer
    {
        Dictionary<Stat, Leak> AnalyzeStatsByTable(List<ILeakBusterStat> stats, TableType tableType, TableSubType tableSubType, MostPlayedStakeLevel stakeLevel);

        Dictionary<Stat, Leak> AnalyzeStatsByPosition(List<ILeakBusterStat> stats, TableType tableType, MostPlayedStakeLevel stakeLevel, Position position);

        List<Leak> AnalyzePreflop(List<HandSession.HandGroup> handGroups, PreflopScenario scenario, Position position);

        List<Leak> AnalyzeSessions(List<HandsSessions.HandsState> sessions);

        List<Leak> AnalyzeThreeAndFourBet(Dictionary<ThreeAndFourBetStepSpot, HandAnalysis.ThreeAndFourBetSpotAnalysis> spots);

        /// <summary>
        /// Hands arrive already grouped under an integer stake key.
        /// </summary>
        List<Leak> AnalyzeHandsByStake(Dictionary<int, List<ILeakBusterHand>> handsByStake);

        List<Leak> AnalyzePostflop(Dictionary<PostflopAnalysisStepSpot, List<HandStatisticsModels.HandStatistics>> spots, PositionStats.PlayerPositionStats positionStats);
    }
}
