/*
 * Serializable record of one leak on a single stat. It holds the stat and its name, the measured
 * value, the position it applies to, a numeric range, and three lists of value bands grouped as
 * low, ideal and high.
 */
using StatExtensions;
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace LeakBuster.Models
{
    [ProtoContract]
    public class StatLeak : Leak
    {
        /// <summary>
        /// The ProtoMember numbers are the wire tags, and renumbering them breaks reading of data
        /// that is already serialized.
        /// </summary>
        [ProtoMember(1)]
        public Stat Stat { get; set; }

        [ProtoMember(2)]
        public string StatName { get; set; }

        [ProtoMember(3)]
        public double Value { get; set; }
        
        [ProtoMember(4)]
        public Position Position { get; set; }

        [ProtoMember(5)]
        public double RangeLow { get; set; }

        [ProtoMember(6)]
        public double RangeHigh { get; set; }

        [ProtoMember(7)]
        public List<StatValueRange> Low { get; set; }

        [ProtoMember(8)]
        public List<StatValueRange> Ideal { get; set; }

        [ProtoMember(9)]
        public List<StatValueRange> High { get; set; }

        /// <summary>
        /// The defaults keep the name and the three lists non-null, so bands can be appended
        /// without a null check. Position starts as All.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatLeak()
        {
            StatName = string.Empty;
            Position = Position.All;
            Low = new List<StatValueRange>();
            Ideal = new List<StatValueRange>();
            High = new List<StatValueRange>();
        }
    }
}
