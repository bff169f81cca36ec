using System;
using FilterContracts;
using ProtoBuf;
using StakeContracts;

namespace Filtering
{
    /// <summary>
    /// One stored analysis result, with the date and the two filters it was made under; records
    /// are found again by these filters (LeakSummary.MatchesKeys).
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(App.Messaging.MessageBase))]
    [ProtoInclude(101, typeof(DataModels.ProtoModelBase))]
    [ProtoInclude(102, typeof(Contracts.ContractBase))]
    [ProtoInclude(103, typeof(LeakReports.LeakReportBase))]
    internal abstract class FilteredRecord
    {
        [ProtoMember(1)]
        public DateTime Date { get; set; }

        [ProtoMember(2)]
        public IDateHandFilter GameFilter { get; set; }

        [ProtoMember(3)]
        public IStakeHandFilter PreflopFilters { get; set; }

        public IDateHandFilter HandFilter => GameFilter;

        public IStakeHandFilter StakeFilter => PreflopFilters;
    }
}

namespace App.Messaging
{
    [ProtoContract]
    [ProtoInclude(100, typeof(App.Messages.MostPlayedSettings))]
    [ProtoInclude(101, typeof(App.Messages.ColdCallLeakReport))]
    [ProtoInclude(102, typeof(LeakListContracts.LeakListMessage))]
    internal abstract class MessageBase : Filtering.FilteredRecord
    {
    }
}

namespace DataModels
{
    [ProtoContract]
    [ProtoInclude(100, typeof(LeakCollections.LeakList))]
    [ProtoInclude(101, typeof(StakeModels.StakeLevelStats))]
    internal abstract class ProtoModelBase : Filtering.FilteredRecord
    {
    }
}

namespace Contracts
{
    [ProtoContract]
    [ProtoInclude(100, typeof(LeakContracts.LeakContract))]
    internal abstract class ContractBase : Filtering.FilteredRecord
    {
    }
}

namespace LeakReports
{
    [ProtoContract]
    [ProtoInclude(100, typeof(LeakReports.PostflopLeakReport))]
    internal abstract class LeakReportBase : Filtering.FilteredRecord
    {
    }
}
