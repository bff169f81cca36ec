/*
 * Wraps a list of Leak objects as a protobuf contract, so the whole collection is serialized as
 * one message.
 */
namespace LeakCollections
{
    using DataModels;
    using LeakBuster.Models;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    [ProtoContract]
    internal class LeakList : ProtoModelBase
    {
        private List<Leak> leaks;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LeakList()
        {
            // New instances start with an empty list, so Leaks is non-null until a caller assigns
            // something else.
            this.leaks = new List<Leak>();
        }

        /// <summary>
        /// Field number 1 identifies this list on the wire, so stored data only reads back while
        /// the number stays the same.
        /// </summary>
        [ProtoMember(1)]
        public List<Leak> Leaks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.leaks;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.leaks = value;
            }
        }
    }
}
