/*
 * Defines protobuf-net message contracts that carry analysis results: an outer message holding a
 * filename, an error string and three nested sub-messages, plus nested message types for per-hand
 * analysis data and hand participants. Nothing here does work beyond holding values; protobuf-net
 * reads the ProtoMember tag numbers to map each property to a wire field, so the tags, not the
 * declaration order, decide the binary layout. Every message type implements IExtensible, so
 * fields the contract does not declare are kept when a message is read and written back out when
 * it is serialized again.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace SelvoLio.HM3
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public partial class IMPLIB_out : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start as null, so a freshly built message carries no filename, error text
        /// or sub-messages until a caller assigns them.
        /// </summary>
        private byte[] _m_filename;
        private byte[] _m_error_string;
        private IMPLIB_out.hand_info _m_hand_info;
        private IMPLIB_out.table_window _m_table_window;
        private IMPLIB_out.tourney_summary_info _m_tourney_summary_info;

        /// <summary>
        /// Tag 5 on the wire even though it is declared first; changing any tag number in this file
        /// makes previously serialized data decode into the wrong fields.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5)]
        public byte[] m_error_string
        {
            get { return this._m_error_string; }
            set { this._m_error_string = value; }
        }

        /// <summary>
        /// Stored as raw bytes, so no text encoding is applied or checked by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4)]
        public byte[] m_filename
        {
            get { return this._m_filename; }
            set { this._m_filename = value; }
        }

        /// <summary>
        /// Tag 1: the hand_info sub-message; left null, it is simply absent from the encoded
        /// output.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public IMPLIB_out.hand_info m_hand_info
        {
            get { return this._m_hand_info; }
            set { this._m_hand_info = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3)]
        public IMPLIB_out.table_window m_table_window
        {
            get { return this._m_table_window; }
            set { this._m_table_window = value; }
        }

        /// <summary>
        /// Tag 2, sitting between tag 1 and tag 3 on the wire regardless of where the property is
        /// declared.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public IMPLIB_out.tourney_summary_info m_tourney_summary_info
        {
            get { return this._m_tourney_summary_info; }
            set { this._m_tourney_summary_info = value; }
        }
        /// <summary>
        /// Created lazily by protobuf-net the first time unknown fields must be stored; stays null
        /// for messages that never had any.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference;
        /// createIfMissing false returns the current object, possibly null, without allocating.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// protobuf-net recognises the Reset and ShouldSerialize name patterns; setting these two
        /// members to null makes them count as unset.
        /// </summary>
        public void Resetm_filename() { this.m_filename = null; }
        public void Resetm_error_string() { this.m_error_string = null; }
        /// <summary>
        /// Returns false for null, which tells protobuf-net to omit field 4 entirely rather than
        /// write an empty value; an empty array is non-null and is still written.
        /// </summary>
        public bool ShouldSerializem_filename() { return this.m_filename != null; }
        public bool ShouldSerializem_error_string() { return this.m_error_string != null; }


        /// <summary>
        /// Per-hand analysis record; unlike hand_info it is not partial, so its whole contract is
        /// declared here.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class hand_analysis : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Readonly and initialised here, so these four lists are never null; deserialization
            /// appends decoded items to the existing instances instead of replacing them.
            /// </summary>
            private readonly System.Collections.Generic.List<int> _m_flushDrawStrength = new System.Collections.Generic.List<int>();
            private readonly System.Collections.Generic.List<int> _m_straightDrawBits = new System.Collections.Generic.List<int>();
            private readonly System.Collections.Generic.List<int> _m_straightHighCard = new System.Collections.Generic.List<int>();
            private readonly System.Collections.Generic.List<bool> _m_nutFlushBlocker = new System.Collections.Generic.List<bool>();

            /// <summary>
            /// Values ascend from HtHighcard 0 to HtStraightf 8, with HtInvalid -1 below every real
            /// type, so numeric comparison follows the declared order.
            /// </summary>
            [global::ProtoBuf.ProtoContract()]
            public enum handtype_e
            {
                /// <summary>
                /// Name sets the identifier used for this value in generated .proto schemas; the
                /// wire itself carries only the integer.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name = "HT_INVALID")]
                HtInvalid = -1,
                [global::ProtoBuf.ProtoEnum(Name = "HT_HIGHCARD")]
                HtHighcard = 0,
                [global::ProtoBuf.ProtoEnum(Name = "HT_PAIR")]
                HtPair = 1,
                [global::ProtoBuf.ProtoEnum(Name = "HT_TWOPAIR")]
                HtTwopair = 2,
                [global::ProtoBuf.ProtoEnum(Name = "HT_THREEOAK")]
                HtThreeoak = 3,
                [global::ProtoBuf.ProtoEnum(Name = "HT_STRAIGHT")]
                HtStraight = 4,
                [global::ProtoBuf.ProtoEnum(Name = "HT_FLUSH")]
                HtFlush = 5,
                [global::ProtoBuf.ProtoEnum(Name = "HT_FULLHOUSE")]
                HtFullhouse = 6,
                [global::ProtoBuf.ProtoEnum(Name = "HT_FOUROAK")]
                HtFouroak = 7,
                [global::ProtoBuf.ProtoEnum(Name = "HT_STRAIGHTF")]
                HtStraightf = 8
            }

            /// <summary>
            /// Same unknown-field store as the outer message, but separate per hand_analysis
            /// instance.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            private bool _m_bdflush;

            /// <summary>
            /// IsRequired forces field 15 to be written even when false; without it protobuf-net
            /// would skip the default value and a reader could not tell false from missing.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
            public bool m_bdflush
            {
                get { return this._m_bdflush; }
                set { this._m_bdflush = value; }
            }

            private bool _m_bdstraight;

            [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
            public bool m_bdstraight
            {
                get { return this._m_bdstraight; }
                set { this._m_bdstraight = value; }
            }

            /// <summary>
            /// Array members stay null until assigned and are then omitted from output; they get no
            /// default instance the way the list members do.
            /// </summary>
            private bool[] _m_dblGutshot;

            [global::ProtoBuf.ProtoMember(10)]
            public bool[] m_dblGutshot
            {
                get { return this._m_dblGutshot; }
                set { this._m_dblGutshot = value; }
            }

            private int _m_finalStreet;

            /// <summary>
            /// Required int, so 0 is still written to the wire as field 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public int m_finalStreet
            {
                get { return this._m_finalStreet; }
                set { this._m_finalStreet = value; }
            }

            private bool[] _m_flush;

            [global::ProtoBuf.ProtoMember(12)]
            public bool[] m_flush
            {
                get { return this._m_flush; }
                set { this._m_flush = value; }
            }

            /// <summary>
            /// TwosComplement encodes each value as a plain varint: small non-negative numbers take
            /// one byte, while any negative value takes ten bytes, e.g. -1 becomes ten bytes where
            /// ZigZag would need one.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, Name = "m_flushDrawStrength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> m_flushDrawStrength
            {
                // Get-only, so callers fill this list in place; it cannot be swapped for another
                // list or set to null.
                get { return this._m_flushDrawStrength; }
            }

            private int[] _m_gutshot;

            [global::ProtoBuf.ProtoMember(9)]
            public int[] m_gutshot
            {
                get { return this._m_gutshot; }
                set { this._m_gutshot = value; }
            }

            private int[] _m_handStrength;

            [global::ProtoBuf.ProtoMember(3)]
            public int[] m_handStrength
            {
                get { return this._m_handStrength; }
                set { this._m_handStrength = value; }
            }

            /// <summary>
            /// Typed long so each entry can hold values beyond the 32-bit range used by the int
            /// arrays.
            /// </summary>
            private long[] _m_handValue;

            [global::ProtoBuf.ProtoMember(17)]
            public long[] m_handValue
            {
                get { return this._m_handValue; }
                set { this._m_handValue = value; }
            }

            private int[] _m_holeCardsUsed;

            [global::ProtoBuf.ProtoMember(5)]
            public int[] m_holeCardsUsed
            {
                get { return this._m_holeCardsUsed; }
                set { this._m_holeCardsUsed = value; }
            }

            private int[] _m_kickerStrength;

            [global::ProtoBuf.ProtoMember(4)]
            public int[] m_kickerStrength
            {
                get { return this._m_kickerStrength; }
                set { this._m_kickerStrength = value; }
            }

            /// <summary>
            /// Unlike the readonly lists above, this list has a setter, so a caller can replace it,
            /// including with null.
            /// </summary>
            private List<IMPLIB_out.low_info> _m_lowInfo = new List<IMPLIB_out.low_info>();

            [global::ProtoBuf.ProtoMember(8)]
            public List<IMPLIB_out.low_info> m_lowInfo
            {
                get { return this._m_lowInfo; }
                set { this._m_lowInfo = value; }
            }

            /// <summary>
            /// Default format writes each bool as a one-byte varint, 0 or 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(21, Name = "m_nutFlushBlocker", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<bool> m_nutFlushBlocker
            {
                get { return this._m_nutFlushBlocker; }
            }

            private bool[] _m_oesd;

            [global::ProtoBuf.ProtoMember(11)]
            public bool[] m_oesd
            {
                get { return this._m_oesd; }
                set { this._m_oesd = value; }
            }

            private bool[] _m_pairedBoard;

            [global::ProtoBuf.ProtoMember(6)]
            public bool[] m_pairedBoard
            {
                get { return this._m_pairedBoard; }
                set { this._m_pairedBoard = value; }
            }

            [global::ProtoBuf.ProtoMember(19, Name = "m_straightDrawBits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> m_straightDrawBits
            {
                get { return this._m_straightDrawBits; }
            }

            [global::ProtoBuf.ProtoMember(20, Name = "m_straightHighCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public List<int> m_straightHighCard
            {
                get { return this._m_straightHighCard; }
            }

            private bool[] _m_threeFlushBoard;

            [global::ProtoBuf.ProtoMember(7)]
            public bool[] m_threeFlushBoard
            {
                get { return this._m_threeFlushBoard; }
                set { this._m_threeFlushBoard = value; }
            }

            private List<IMPLIB_out.hand_analysis.handtype_e> _m_type = new List<IMPLIB_out.hand_analysis.handtype_e>();

            /// <summary>
            /// Each element is written as its enum's integer value; HtInvalid's -1 is encoded as a
            /// ten-byte varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            public List<IMPLIB_out.hand_analysis.handtype_e> m_type
            {
                get { return this._m_type; }
                set { this._m_type = value; }
            }

            private bool[] _m_wrap;

            [global::ProtoBuf.ProtoMember(13)]
            public bool[] m_wrap
            {
                get { return this._m_wrap; }
                set { this._m_wrap = value; }
            }

            private int[] _m_wrapOuts;

            /// <summary>
            /// Separate array from m_wrap, field 14 next to field 13, with no link between their
            /// lengths enforced here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(14)]
            public int[] m_wrapOuts
            {
                get { return this._m_wrapOuts; }
                set { this._m_wrapOuts = value; }
            }
        }

        [global::ProtoBuf.ProtoContract()]
        public partial class hand_info : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Each list starts empty and every element is an unparsed byte array, so consumers
            /// must interpret the bytes themselves.
            /// </summary>
            private List<byte[]> _m_actors_f = new List<byte[]>();
            private List<byte[]> _m_actors_p = new List<byte[]>();
            private List<byte[]> _m_actors_r = new List<byte[]>();
            private List<byte[]> _m_actors_t = new List<byte[]>();
            private List<byte[]> _m_aggressors_f = new List<byte[]>();
            private List<byte[]> _m_aggressors_p = new List<byte[]>();
            private List<byte[]> _m_aggressors_r = new List<byte[]>();

            /// <summary>
            /// Tags 24 to 31 are spread out of declaration order; each list is written as one
            /// repeated field entry per element under its own tag.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(25)]
            public List<byte[]> m_actors_f
            {
                get { return _m_actors_f; }
                set { _m_actors_f = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(24)]
            public List<byte[]> m_actors_p
            {
                get { return _m_actors_p; }
                set { _m_actors_p = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(27)]
            public List<byte[]> m_actors_r
            {
                get { return _m_actors_r; }
                set { _m_actors_r = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(26)]
            public List<byte[]> m_actors_t
            {
                get { return _m_actors_t; }
                set { _m_actors_t = value; }
            }

            /// <summary>
            /// An empty list writes nothing for tag 29, so an empty list and a missing field read
            /// back the same.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(29)]
            public List<byte[]> m_aggressors_f
            {
                get { return _m_aggressors_f; }
                set { _m_aggressors_f = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(28)]
            public List<byte[]> m_aggressors_p
            {
                get { return _m_aggressors_p; }
                set { _m_aggressors_p = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(31)]
            public List<byte[]> m_aggressors_r
            {
                get { return _m_aggressors_r; }
                set { _m_aggressors_r = value; }
            }
        }

    }
}
