/*
 * Contract for a hand filter that holds a date selection plus table and game type choices, and
 * narrows a sequence of hands through ApplyFilter. The designation enums choose which of the date,
 * count and offset properties apply. Clone, CopyFrom and IsEquivalentTo let callers copy filter
 * state and compare it.
 */
using System;
using System.Collections.Generic;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using SelvoLio;
using ProtoBuf;

namespace FilterContracts
{
    /// <summary>
    /// Tag 100 ties HandFilters.HandFilter to this contract in protobuf-net, so changing it changes
    /// how serialized filters are read.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(HandFilters.HandFilter))]
    internal interface IDateHandFilter
    {
        GameType GameType { get; set; }
        TableType TableType { get; set; }
        TableSubType TableSubType { get; set; }
        TableType GetTableType();
        TableSubType GetTableSubType();
        TableType GetCurrentGameType();
        void ChangeTableType(TableType tableType);

        DateTime From { get; }

        DateTime To { get; }

        int? GetOptionalCount();

        AnalysisFilterDateDesignation DateDesignation { get; set; }

        AnalysisFilterLastDesignation LastDesignation { get; set; }

        DateTime SpecificMonth { get; set; }

        DateTime SpecificDay { get; set; }

        DateTime After { get; set; }

        DateTime Before { get; set; }

        DateTime BetweenFrom { get; set; }

        DateTime BetweenTo { get; set; }

        int Last { get; set; }

        int Offset { get; set; }

        IEnumerable<ILeakBusterHand> ApplyFilter(IEnumerable<ILeakBusterHand> hands);

        IDateHandFilter Clone();

        void CopyFrom(IDateHandFilter other);

        bool IsEquivalentTo(IDateHandFilter other);
    }
}
