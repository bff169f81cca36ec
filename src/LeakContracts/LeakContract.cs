/*
 * Serializable container for a list of Leak items; the ProtoContract and ProtoMember(1) attributes
 * let protobuf-net write and read Leaks as field number 1.
 */
using Contracts;
using LeakBuster.Models;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LeakContracts
{
    [ProtoContract]
    internal class LeakContract : ContractBase
    {
        [ProtoMember(1)]
        public List<Leak> Leaks { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.leaks; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.leaks = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LeakContract()
        {
            this.leaks = new List<Leak>();
        }

        private List<Leak> leaks;
    }
}
