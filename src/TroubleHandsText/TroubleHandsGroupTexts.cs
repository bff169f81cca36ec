/*
 * Supplies the display title and description for each trouble-hand group. Both methods look the
 * group up in a static read-only dictionary. The static constructor fills each dictionary once
 * from the string table, so the text is resolved once and then reused. A group with no entry gets
 * an empty string rather than an exception.
 */
using System.Collections.Generic;
using StringLookup;
using TroubleHandsText;
using LeakBuster.Models;
using System.Runtime.CompilerServices;

namespace TroubleHandsText
{
    internal class TroubleHandsGroupTexts
    {
        /// <summary>
        /// Covers Broadway, LowPocketPairs, SuitedConnectors and OffsuitConnectors; any other group
        /// value returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTitle(TroubleHandsGroup a)
        {
            string result;
            if (TroubleHandsGroupTexts.titles.TryGetValue(a, out result))
            {
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads a separate dictionary from GetTitle. A group added to only one of them gets a
        /// title with an empty description, or the other way round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDescription(TroubleHandsGroup a)
        {
            string result;
            if (TroubleHandsGroupTexts.descriptions.TryGetValue(a, out result))
            {
                return result;
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TroubleHandsGroupTexts() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TroubleHandsGroupTexts()
        {
            TroubleHandsGroupTexts.titles = new Dictionary<TroubleHandsGroup, string>
            {
                {
                    TroubleHandsGroup.Broadway,
         StringTable.Lookup(36960)
                },
                {
                    TroubleHandsGroup.LowPocketPairs,
         StringTable.Lookup(33688)
                },
                {
                    TroubleHandsGroup.SuitedConnectors,
         StringTable.Lookup(37034)
                },
                {
                    TroubleHandsGroup.OffsuitConnectors,
         StringTable.Lookup(37084)
                }
            };
            // Keep these keys matched with those in titles so both methods cover the same groups.
            TroubleHandsGroupTexts.descriptions = new Dictionary<TroubleHandsGroup, string>
            {
                {
                    TroubleHandsGroup.Broadway,
         StringTable.Lookup(37134)
                },
                {
                    TroubleHandsGroup.LowPocketPairs,
         StringTable.Lookup(37180)
                },
                {
                    TroubleHandsGroup.SuitedConnectors,
         StringTable.Lookup(37198)
                },
                {
                    TroubleHandsGroup.OffsuitConnectors,
         StringTable.Lookup(37220)
                }
            };
        }

        private static readonly Dictionary<TroubleHandsGroup, string> titles;

        private static readonly Dictionary<TroubleHandsGroup, string> descriptions;
    }
}
