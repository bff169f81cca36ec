/*
 * A protobuf container for one analysis result: hand count, win rate, confidence and the Leak
 * list, which the constructor starts empty.
 */
using LeakBuster.Models;
using ProtoBuf;
using System.Collections.Generic;

namespace LeakSummaries
{
    [ProtoContract]
    class LeakSummary
    {
        [ProtoMember(1)]
        public int HandCount { get; set; }
        [ProtoMember(2)]
        public double Winrate { get; set; }
        [ProtoMember(3)]
        public double Confidence { get; set; }
        [ProtoMember(4)]
        public List<Leak> Leaks { get; set; }

        public LeakSummary()
        {
            Leaks = new List<Leak>();
        }
    }
}
