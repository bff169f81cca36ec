/*
 * Protobuf message carrying a list of leaks under field tag 1; the list starts empty.
 */
using System.Collections.Generic;
using App.Messaging;
using ProtoBuf;

namespace LeakListContracts
{
    [ProtoContract]
    class LeakListMessage : MessageBase
    {
        [ProtoMember(1)]
        public List<LeakBuster.Models.Leak> Leaks { get; set; } = new List<LeakBuster.Models.Leak>();
    }
}
