/*
 * Maps a seat count to a table type and a table type to its display name. Both lookups read static
 * read-only dictionaries. The static constructor fills them once before first use, taking the
 * names from the string table at that time. A key missing from either dictionary returns a default
 * value instead of throwing.
 */
using System.Collections.Generic;
using StringTable = StringLookup.StringTable;
using TableTypeLookup;
using TroubleHandsText;
using HandAnalysis;
using LeakBuster.Models;
using SelvoLio;
using HandSession;
using System.Runtime.CompilerServices;

namespace TableTypeLookup
{
    internal class TableTypeMapper
    {
        /// <summary>
        /// 5 or 6 seats give ShortHanded and 7 to 10 give FullRing; any other count, such as 2, 4
        /// or 11, returns Unknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TableType GetTableType(int a)
        {
            TableType result;
            if (TableTypeMapper.tableTypesBySeats.TryGetValue(a, out result))
            {
                return result;
            }
            return TableType.Unknown;
        }

        /// <summary>
        /// Only ShortHanded and FullRing have names, so Unknown returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableTypeName(TableType a)
        {
            string result;
            if (TableTypeMapper.tableTypeNames.TryGetValue(a, out result))
            {
                return result;
            }
            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableTypeMapper() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TableTypeMapper()
        {
            // Adding a seat count here changes what GetTableType returns for that count; counts
            // not listed stay Unknown.
            TableTypeMapper.tableTypesBySeats = new Dictionary<int, TableType>
            {
                {
                    5,
                    TableType.ShortHanded
                },
                {
                    6,
                    TableType.ShortHanded
                },
                {
                    7,
                    TableType.FullRing
                },
                {
                    8,
                    TableType.FullRing
                },
                {
                    9,
                    TableType.FullRing
                },
                {
                    10,
                    TableType.FullRing
                }
            };
            // The name strings are looked up here once, so the returned text stays fixed for the
            // rest of the type's lifetime.
            TableTypeMapper.tableTypeNames = new Dictionary<TableType, string>
            {
                {
                    TableType.ShortHanded,
         StringTable.Lookup(36924)
                },
                {
                    TableType.FullRing,
         StringTable.Lookup(36938)
                }
            };
        }

        private static readonly Dictionary<int, TableType> tableTypesBySeats;

        private static readonly Dictionary<TableType, string> tableTypeNames;
    }
}
