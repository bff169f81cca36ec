/*
 * Maps each starting-hand group to two display strings and to the hole-card combinations it
 * contains, held in three static tables that cover the same nine groups. The three public getters
 * never throw on a group missing from a table: the text lookups return an empty string and the
 * hand lookup returns an empty array. Groups overlap, so one hand can belong to several groups.
 * For example, JTo is in both Connectors and TroubleBroadway, and AKs is in three of the ace
 * groups.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LeakBuster.Models;

namespace HandGroupLabels
{
    internal class StartingHandLabels
    {
        /// <summary>
        /// Long-form label for each group. GetLabel reads only this table, so a group added to the
        /// enum without an entry here shows as an empty string.
        /// </summary>
        private static readonly Dictionary<StartingHandGroup, string> labels = new Dictionary<StartingHandGroup, string>
        {
            {StartingHandGroup.Connectors, "상륙작전"},
            {StartingHandGroup.LowPocketPairs, "폭력"},
            {StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, "최우선 타겟"},
            {StartingHandGroup.LowSuitedAces, "꽃놀이패"},
            {StartingHandGroup.TroubleBroadway, "모숙이"},
            {StartingHandGroup.HighAcesAceJackPlus, "다냐니"},
            {StartingHandGroup.HighAces, "에이스"},
            {StartingHandGroup.HighAcesWithoutAK, "깔끔한 에이스"},
            {StartingHandGroup.LowAces, "얏타"},
        };

        /// <summary>
        /// Alternate label for each group, read by GetShortLabel. Each text here contains the
        /// matching labels entry plus extra words. The two tables are independent, so a new group
        /// needs an entry in each.
        /// </summary>
        private static readonly Dictionary<StartingHandGroup, string> shortLabels = new Dictionary<StartingHandGroup, string>
        {
            {StartingHandGroup.Connectors, "ㅅㄱ상륙작전 굴려줘야"},
            {StartingHandGroup.LowPocketPairs, "ㅅㄱ 폭력 굴려줘야"},
            {StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, "ㅅㄱ 최우선 타겟을"},
            {StartingHandGroup.LowSuitedAces, "ㅅㄱ꽃놀이패 굴려줘야"},
            {StartingHandGroup.TroubleBroadway, "ㅅㄱ모숙이 굴려줘야"},
            {StartingHandGroup.HighAcesAceJackPlus, "ㅅㄱ다냐니 굴려줘야"},
            {StartingHandGroup.HighAces, "ㅅㄱ에이스, 굴려줘야."},
            {StartingHandGroup.HighAcesWithoutAK, "ㅅㄱ깔끔한 에이스 굴려줘야"},
            {StartingHandGroup.LowAces, "ㅅㄱ얏타 굴려줘야"},
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLabel(StartingHandGroup group)
            => labels.TryGetValue(group, out string label) ? label : string.Empty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetShortLabel(StartingHandGroup group)
            => shortLabels.TryGetValue(group, out string label) ? label : string.Empty;

        /// <summary>
        /// The starting hands of each group, as hands write their hole cards in range form
        /// ("AKs", "AKo", "22").
        /// </summary>
        private static readonly Dictionary<StartingHandGroup, string[]> hands = new Dictionary<StartingHandGroup, string[]>
        {
            {StartingHandGroup.Connectors, new[] {"54s", "65s", "76s", "87s", "98s", "T9s", "JTs", "54o", "65o", "76o", "87o", "98o", "T9o", "JTo"}},
            {StartingHandGroup.LowPocketPairs, new[] {"22", "33", "44", "55", "66"}},
            {StartingHandGroup.HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus, new[] {"ATo", "AJo", "AQo", "AKo", "AQs", "AKs"}},
            {StartingHandGroup.LowSuitedAces, new[] {"A2s", "A3s", "A4s", "A5s", "A6s", "A7s", "A8s", "A9s"}},
            {StartingHandGroup.TroubleBroadway, new[] {"KQo", "KJo", "KTo", "QJo", "QTo", "JTo"}},
            {StartingHandGroup.HighAcesAceJackPlus, new[] {"AJo", "AJs", "AQo", "AQs", "AKo", "AKs"}},
            {StartingHandGroup.HighAces, new[] {"ATo", "ATs", "AJo", "AJs", "AQo", "AQs", "AKo", "AKs"}},
            {StartingHandGroup.HighAcesWithoutAK, new[] {"ATo", "ATs", "AJo", "AJs", "AQo", "AQs"}},
            {StartingHandGroup.LowAces, new[] {"A2o", "A3o", "A4o", "A5o", "A6o", "A7o", "A8o", "A9o"}},
        };

        /// <summary>
        /// On a hit this returns the array stored in hands itself, so a caller that changes its
        /// elements changes what later calls see. A miss allocates a new empty array each time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetHandsText(StartingHandGroup group)
            => hands.TryGetValue(group, out string[] text) ? text : new string[0];

    }
}
