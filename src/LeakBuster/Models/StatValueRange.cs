/*
 * Serializable band of stat values from From to To, with the winrate recorded for that band. It is
 * the element type of a leak's low, ideal and high lists.
 */
using ProtoBuf;
using System.Runtime.CompilerServices;

namespace LeakBuster.Models
{
    [ProtoContract]
    public class StatValueRange
    {
        /// <summary>
        /// A single shared instance with every field at zero. Its setters are public, so a change
        /// made through Empty is seen by every user of it.
        /// </summary>
        private static readonly StatValueRange empty = new StatValueRange();

        [ProtoMember(1)]
        public static StatValueRange Empty => empty;

        private double fromValue;

        [ProtoMember(2)]
        public double From
        {
            get => fromValue;

            set => fromValue = value;
        }

        private double toValue;

        [ProtoMember(3)]
        public double To
        {
            get => toValue;

            set => toValue = value;
        }

        private double winrate;

        [ProtoMember(4)]
        public double Winrate
        {
            get => winrate;

            set => winrate = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatValueRange()
        {
        }
    }
}
