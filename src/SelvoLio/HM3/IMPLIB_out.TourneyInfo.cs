/*
 * Defines protobuf-net message classes that carry a table window's details and a tournament
 * summary with one entry per finishing place, nested inside the partial IMPLIB_out class. Each
 * class keeps its values in private backing fields and exposes them through properties whose
 * ProtoMember tags and data formats fix the wire layout. tourney_summary_info holds a list of
 * tourney_place_info messages, so one summary is serialized as a single message with the places
 * embedded as length-delimited submessages. Every class implements IExtensible so fields that the
 * attributes do not map survive a decode and re-encode.
 */
using System.Collections.Generic;



namespace SelvoLio.HM3
{
    public partial class IMPLIB_out : global::ProtoBuf.IExtensible
    {
        public partial class table_window : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Lazily created by protobuf-net's Extensible helper to hold fields read from the wire
            /// whose tags match no ProtoMember here; they are written back out when the object is
            /// serialized again.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            private bool _m_scaleY;
            private int _m_seats;
            private bool _m_sessionOnly;
            private byte[] _m_tableType;
            private byte[] _m_titleBar;
            private global::System.Collections.Generic.List<byte[]> _m_uniqueDescs = new global::System.Collections.Generic.List<byte[]>();
            private long _m_window_id;
            /// <summary>
            /// Starts both lists empty so callers can Add without a null check; a setter can still
            /// replace either list with null.
            /// </summary>
            public table_window() {
                this.m_uniqueDescs = new global::System.Collections.Generic.List<byte[]>();
                this.m_centerPoints = new global::System.Collections.Generic.List<vector>();
            }

            /// <summary>
            /// IsRequired makes protobuf-net write this bool even when it is false, so the encoded
            /// message always contains tag 21 as a varint 0 or 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(21, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_scaleY
            {
                get { return _m_scaleY; }
                set { _m_scaleY = value; }
            }

            /// <summary>
            /// TwosComplement encodes the int as a plain varint, so 8 takes one byte, while a
            /// negative value such as -1 is sign-extended and takes ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_seats
            {
                get { return _m_seats; }
                set { _m_seats = value; }
            }

            [global::ProtoBuf.ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_sessionOnly
            {
                get { return _m_sessionOnly; }
                set { _m_sessionOnly = value; }
            }

            /// <summary>
            /// Kept as raw bytes written length-delimited; this class applies no text encoding, so
            /// any conversion to or from a string happens in the caller.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_tableType
            {
                get { return _m_tableType; }
                set { _m_tableType = value; }
            }

            /// <summary>
            /// Tag 5 fits in a one-byte key, since tags 1 to 15 do: key = (5 &lt;&lt; 3) | 2 = 42
            /// for a length-delimited value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_titleBar
            {
                get { return _m_titleBar; }
                set { _m_titleBar = value; }
            }

            /// <summary>
            /// Repeated field: each byte array is written as its own entry with key (1 &lt;&lt; 3)
            /// | 2 = 10, and an empty list writes nothing; on decode protobuf-net by default
            /// appends items to the list already present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<byte[]> m_uniqueDescs
            {
                get { return _m_uniqueDescs; }
                set { _m_uniqueDescs = value; }
            }

            /// <summary>
            /// Tag 26 needs a two-byte key: (26 &lt;&lt; 3) | 0 = 208, encoded as the varint bytes
            /// 0xD0 0x01.
            /// </summary>
            [global::ProtoBuf.ProtoMember(26, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_window_id
            {
                get { return _m_window_id; }
                set { _m_window_id = value; }
            }
            /// <summary>
            /// Hands protobuf-net the store for unmapped fields; with createIfMissing false it can
            /// return null when nothing has been stored yet.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One finisher's row in a tournament, embedded in tourney_summary_info.m_places; every
        /// field is marked required, so each is written even at its default value.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class tourney_place_info : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;

            private int _m_addons;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_addons
            {
                get { return _m_addons; }
                set { _m_addons = value; }
            }

            private long _m_amountWon;
            /// <summary>
            /// Written as a two's-complement varint: 300 encodes as 0xAC 0x02, and any negative
            /// amount takes ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_amountWon
            {
                get { return _m_amountWon; }
                set { _m_amountWon = value; }
            }

            private long _m_bounties;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_bounties
            {
                get { return _m_bounties; }
                set { _m_bounties = value; }
            }

            private int _m_place;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_place
            {
                get { return _m_place; }
                set { _m_place = value; }
            }

            private byte[] _m_player;
            /// <summary>
            /// Raw bytes written length-delimited under key 10; no encoding is applied here.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_player
            {
                get { return _m_player; }
                set { _m_player = value; }
            }

            private int _m_rebuys;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_rebuys
            {
                get { return _m_rebuys; }
                set { _m_rebuys = value; }
            }

            private bool _m_satSeat;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_satSeat
            {
                get { return _m_satSeat; }
                set { _m_satSeat = value; }
            }

            private byte[] _m_strLastObservedHandNo;
            /// <summary>
            /// The tag, not the declaration order, identifies the field on the wire, so this tag-9
            /// member can sit before the tag-8 one without changing the encoding.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_strLastObservedHandNo
            {
                get { return _m_strLastObservedHandNo; }
                set { _m_strLastObservedHandNo = value; }
            }

            private bool _m_updatePlayer;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_updatePlayer
            {
                get { return _m_updatePlayer; }
                set { _m_updatePlayer = value; }
            }
            /// <summary>
            /// Same extension hook as in table_window, with its own extensionObject per instance.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Summary message for one tournament; its places list is a repeated field of nested
        /// messages, while the scalar fields are required and always written.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class tourney_summary_info : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Makes m_places an empty list instead of null so places can be added straight after
            /// construction.
            /// </summary>
            public tourney_summary_info() {
                this.m_places = new global::System.Collections.Generic.List<tourney_place_info>();
            }
        
            private global::System.Collections.Generic.List<IMPLIB_out.tourney_place_info> _m_places;
            /// <summary>
            /// Each place is serialized as a submessage with key (18 &lt;&lt; 3) | 2 = 146, encoded
            /// as 0x92 0x01, followed by the submessage length and bytes; unlike the other members,
            /// this one is not marked required.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<IMPLIB_out.tourney_place_info> m_places
            {
                get { return _m_places; }
                set { _m_places = value; }
            }
            /// <summary>
            /// Holds unmapped fields for this summary only; fields unknown inside a nested place
            /// are kept by that place's own extensionObject.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            private int _m_idSite;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_idSite
            {
                get { return _m_idSite; }
                set { _m_idSite = value; }
            }

            private long _m_addon;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_addon
            {
                get { return _m_addon; }
                set { _m_addon = value; }
            }

            private long _m_amt_prize_pool;
            /// <summary>
            /// Tag 25 takes a two-byte key; the value is a two's-complement varint, so zero still
            /// costs one byte because the field is required.
            /// </summary>
            [global::ProtoBuf.ProtoMember(25, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_amt_prize_pool
            {
                get { return _m_amt_prize_pool; }
                set { _m_amt_prize_pool = value; }
            }

            private long _m_bounty;
            [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_bounty
            {
                get { return _m_bounty; }
                set { _m_bounty = value; }
            }

            private long _m_buyin;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_buyin
            {
                get { return _m_buyin; }
                set { _m_buyin = value; }
            }

            private bool _m_continued;
            [global::ProtoBuf.ProtoMember(23, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_continued
            {
                get { return _m_continued; }
                set { _m_continued = value; }
            }

            private byte[] _m_currency;
            /// <summary>
            /// Raw bytes under tag 17; their meaning and encoding are left to the caller.
            /// </summary>
            [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_currency
            {
                get { return _m_currency; }
                set { _m_currency = value; }
            }

            private byte[] _m_end;
            [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_end
            {
                get { return _m_end; }
                set { _m_end = value; }
            }

            private int _m_endAtXPlayers;
            /// <summary>
            /// Required int, written even when zero; a negative value would take ten bytes as a
            /// two's-complement varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(24, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_endAtXPlayers
            {
                get { return _m_endAtXPlayers; }
                set { _m_endAtXPlayers = value; }
            }

            private bool _m_ended;
            [global::ProtoBuf.ProtoMember(22, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_ended
            {
                get { return _m_ended; }
                set { _m_ended = value; }
            }

            private long _m_fee;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_fee
            {
                get { return _m_fee; }
                set { _m_fee = value; }
            }

            private byte[] _m_flags;
            /// <summary>
            /// Raw bytes under tag 6; this class gives them no structure.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_flags
            {
                get { return _m_flags; }
                set { _m_flags = value; }
            }

            private bool _m_forceUpdate;
            [global::ProtoBuf.ProtoMember(19, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_forceUpdate
            {
                get { return _m_forceUpdate; }
                set { _m_forceUpdate = value; }
            }

            private bool _m_fromAuditFile;
            [global::ProtoBuf.ProtoMember(21, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_fromAuditFile
            {
                get { return _m_fromAuditFile; }
                set { _m_fromAuditFile = value; }
            }

            private byte[] _m_gameType;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_gameType
            {
                get { return _m_gameType; }
                set { _m_gameType = value; }
            }

            private int _m_playersOveride;
            /// <summary>
            /// Tag 16 is the smallest tag needing a two-byte key: (16 &lt;&lt; 3) | 0 = 128,
            /// encoded as 0x80 0x01.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_playersOveride
            {
                get { return _m_playersOveride; }
                set { _m_playersOveride = value; }
            }

            private long _m_rebuy;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long m_rebuy
            {
                get { return _m_rebuy; }
                set { _m_rebuy = value; }
            }

            private int _m_seats;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_seats
            {
                get { return _m_seats; }
                set { _m_seats = value; }
            }

            private bool _m_silent;
            [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool m_silent
            {
                get { return _m_silent; }
                set { _m_silent = value; }
            }

            private byte[] _m_speed;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_speed
            {
                get { return _m_speed; }
                set { _m_speed = value; }
            }

            private byte[] _m_start;
            [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_start
            {
                get { return _m_start; }
                set { _m_start = value; }
            }

            private int _m_tables;
            /// <summary>
            /// Tag 3 with a varint value: the key is (3 &lt;&lt; 3) | 0 = 24, one byte, and a table
            /// count of 2 adds one more byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_tables
            {
                get { return _m_tables; }
                set { _m_tables = value; }
            }

            private byte[] _m_tourneyNo;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] m_tourneyNo
            {
                get { return _m_tourneyNo; }
                set { _m_tourneyNo = value; }
            }

            private int _m_tourneyType;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int m_tourneyType
            {
                get { return _m_tourneyType; }
                set { _m_tourneyType = value; }
            }
            /// <summary>
            /// Returns this summary's unmapped-field store, created on demand only when
            /// createIfMissing is true.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }



}
