/*
 * Stake filter contract serialized by protobuf-net, with clone, copy and equivalence methods.
 */
using System.Collections.Generic;
using LeakBuster.Models;
using SelvoLio;
using ProtoBuf;

namespace StakeContracts
{
    /// <summary>
    /// Tag 101 registers StakeRules.StakeRule, and changing it changes the stored protobuf format.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(101, typeof(StakeRules.StakeRule))]
    internal interface IStakeHandFilter
    {
        Stake Stake { get; set; }

        IEnumerable<ILeakBusterHand> ApplyFilter(IEnumerable<ILeakBusterHand> hands);

        IStakeHandFilter Clone();

        void CopyFrom(IStakeHandFilter other);

        bool IsEquivalentTo(IStakeHandFilter other);
    }
}
