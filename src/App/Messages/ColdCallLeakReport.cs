/*
 * Protobuf message that carries a list of Leak objects in field 1 and starts out with an empty
 * list.
 */
using System.Collections.Generic;
using System.Windows;

namespace App.Messages
{
    using ProtoBuf;
    using App.Messaging;
    using LeakBuster.Models;

    [ProtoContract]
    internal class ColdCallLeakReport : MessageBase
    {
        private List<Leak> leaks;

        [ProtoMember(1)]
        public List<Leak> Leaks
        {
            get => leaks;
            set => leaks = value;
        }

        public ColdCallLeakReport()
        {
            // Only construction ensures a list here, because the Leaks setter can still store
            // null.
            leaks = new List<Leak>();
        }
    }
}
