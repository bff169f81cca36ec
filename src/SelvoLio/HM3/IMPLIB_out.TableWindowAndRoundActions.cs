/*
 * Declares protobuf-net message contracts nested inside IMPLIB_out. table_window holds window
 * settings: byte arrays, a list of vectors and a single vector, a preferred seat, and many boolean
 * switches. round_info holds flags and a raiser index for a betting round, plus the e_action
 * enumeration. special_bounty_info pairs a 64-bit amount with a byte array. The properties only
 * pass through to private backing fields, and protobuf-net reads and writes them by the numeric
 * tags in their ProtoMember attributes, not by name or declaration order.
 */
namespace SelvoLio.HM3
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    public partial class IMPLIB_out : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract]
        public partial class table_window : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 7, written as length-prefixed raw bytes. The getter returns the stored array
            /// itself, not a copy, so edits made through the returned array appear in the next
            /// serialisation.
            /// </summary>
            private byte[] _m_activeHero;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
            public byte[] m_activeHero
            {
                get { return _m_activeHero; }
                set { _m_activeHero = value; }
            }

            /// <summary>
            /// The allowTreatAs tags run downward from tag 19 for m_allowTreatAs2 to tag 11 for
            /// m_allowTreatAs10, so each tag equals 21 minus the suffix; m_allowTreatAs4, for
            /// example, is tag 17. Because IsRequired is set, a false value is still written to the
            /// wire rather than omitted as a default.
            /// </summary>
            private bool _m_allowTreatAs10;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
            public bool m_allowTreatAs10
            {
                get { return _m_allowTreatAs10; }
                set { _m_allowTreatAs10 = value; }
            }

            private bool _m_allowTreatAs2;
            [global::ProtoBuf.ProtoMember(19, IsRequired = true)]
            public bool m_allowTreatAs2
            {
                get { return _m_allowTreatAs2; }
                set { _m_allowTreatAs2 = value; }
            }

            private bool _m_allowTreatAs3;
            [global::ProtoBuf.ProtoMember(18, IsRequired = true)]
            public bool m_allowTreatAs3
            {
                get { return _m_allowTreatAs3; }
                set { _m_allowTreatAs3 = value; }
            }

            private bool _m_allowTreatAs4;
            [global::ProtoBuf.ProtoMember(17, IsRequired = true)]
            public bool m_allowTreatAs4
            {
                get { return _m_allowTreatAs4; }
                set { _m_allowTreatAs4 = value; }
            }

            private bool _m_allowTreatAs5;
            [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
            public bool m_allowTreatAs5
            {
                get { return _m_allowTreatAs5; }
                set { _m_allowTreatAs5 = value; }
            }

            private bool _m_allowTreatAs6;
            [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
            public bool m_allowTreatAs6
            {
                get { return _m_allowTreatAs6; }
                set { _m_allowTreatAs6 = value; }
            }

            private bool _m_allowTreatAs7;
            [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
            public bool m_allowTreatAs7
            {
                get { return _m_allowTreatAs7; }
                set { _m_allowTreatAs7 = value; }
            }

            private bool _m_allowTreatAs8;
            [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
            public bool m_allowTreatAs8
            {
                get { return _m_allowTreatAs8; }
                set { _m_allowTreatAs8 = value; }
            }

            private bool _m_allowTreatAs9;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
            public bool m_allowTreatAs9
            {
                get { return _m_allowTreatAs9; }
                set { _m_allowTreatAs9 = value; }
            }

            /// <summary>
            /// Tag 22. Tags must stay unique across every part of this partial class, because
            /// protobuf-net rejects a type where two members share a tag.
            /// </summary>
            private bool _m_alwaysOnTop;
            [global::ProtoBuf.ProtoMember(22, IsRequired = true)]
            public bool m_alwaysOnTop
            {
                get { return _m_alwaysOnTop; }
                set { _m_alwaysOnTop = value; }
            }

            /// <summary>
            /// Tag 3 with no IsRequired, so each vector is written as a repeated entry under tag 3.
            /// The backing field has no initializer, so after reading a message with no center
            /// points the property can still be null, and callers iterating it must allow for that.
            /// </summary>
            private List<vector> _m_centerPoints;
            [global::ProtoBuf.ProtoMember(3)]
            public List<vector> m_centerPoints
            {
                get { return _m_centerPoints; }
                set { _m_centerPoints = value; }
            }

            /// <summary>
            /// Tag 23, which sits next to tag 22 on m_alwaysOnTop; renumbering either one changes
            /// how already-stored data decodes.
            /// </summary>
            private bool _m_fixZOrder;
            [global::ProtoBuf.ProtoMember(23, IsRequired = true)]
            public bool m_fixZOrder
            {
                get { return _m_fixZOrder; }
                set { _m_fixZOrder = value; }
            }
            /// <summary>
            /// Tag 8; like m_activeHero, the stored array is handed out directly rather than
            /// copied.
            /// </summary>
            private byte[] _m_game;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
            public byte[] m_game
            {
                get { return _m_game; }
                set { _m_game = value; }
            }
            /// <summary>
            /// Tag 9, holding raw bytes in the same way as m_game.
            /// </summary>
            private byte[] _m_limit;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
            public byte[] m_limit
            {
                get { return _m_limit; }
                set { _m_limit = value; }
            }

            /// <summary>
            /// A single vector under tag 2, unlike the list under tag 3; IsRequired marks it as
            /// expected in every message.
            /// </summary>
            private vector _m_origSize;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public vector m_origSize
            {
                get { return _m_origSize; }
                set { _m_origSize = value; }
            }
            /// <summary>
            /// Tag 4, a plain int with the default encoding, so it round-trips any Int32 value;
            /// zero is still written because IsRequired is set.
            /// </summary>
            private int _m_preferredSeat;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            public int m_preferredSeat
            {
                get { return _m_preferredSeat; }
                set { _m_preferredSeat = value; }
            }

            /// <summary>
            /// Tag 25, the highest tag shown in table_window.
            /// </summary>
            private bool _m_replaceOldQueries;
            [global::ProtoBuf.ProtoMember(25, IsRequired = true)]
            public bool m_replaceOldQueries
            {
                get { return _m_replaceOldQueries; }
                set { _m_replaceOldQueries = value; }
            }

            /// <summary>
            /// Tag 20, between the allowTreatAs range and m_alwaysOnTop.
            /// </summary>
            private bool _m_scaleX;
            [global::ProtoBuf.ProtoMember(20, IsRequired = true)]
            public bool m_scaleX
            {
                get { return _m_scaleX; }
                set { _m_scaleX = value; }
            }
        }

        public partial class round_info : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Backing fields are grouped here rather than beside their properties; the ProtoMember
            /// attributes on the properties below decide which tag each value uses.
            /// </summary>
            private bool _m_facing_3bet;
            private bool _m_facing_5bet;
            private bool _m_facing_allin;
            private bool _m_facing_cbet;
            private bool _m_facing_float;
            private bool _m_facing_raise;
            private bool _m_facing_raise_pc;
            private bool _m_facing_squeeze;
            private bool _m_flg_allin;
            private bool _m_flg_bet;
            private bool _m_flg_call;
            private bool _m_flg_check;
            private bool _m_flg_fold;
            private bool _m_flg_open;
            private bool _m_flg_open_opp;
            private bool _m_position_on_raiser;
            private bool _m_prior_player_went_allin;
            private int _m_raiser;
            private bool _m_vs_allin;
            /// <summary>
            /// Action codes go on the wire as their integer values. The ProtoEnum names only give
            /// the schema-style spelling, so renumbering a member changes what already-stored data
            /// decodes to. ActionNone, at 0, is the value an unset e_action field holds.
            /// </summary>
            [global::ProtoBuf.ProtoContract]
            public enum e_action
            {
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_NONE")]
                ActionNone = 0,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_FOLD")]
                ActionFold = 1,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_CHECK")]
                ActionCheck = 2,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_CALL")]
                ActionCall = 3,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_BET")]
                ActionBet = 4,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_RAISE")]
                ActionRaise = 5,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_ALLIN")]
                ActionAllin = 6,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_STRADDLE")]
                ActionStraddle = 7,
                [global::ProtoBuf.ProtoEnum(Name = @"ACTION_PREV")]
                ActionPrev = 8
            }
            /// <summary>
            /// Tags here do not follow declaration order: m_facing_3bet is tag 8 while
            /// m_facing_raise further down is tag 4. Because protobuf-net writes fields in
            /// ascending tag order, the byte layout follows the tags, not this listing.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
            public bool m_facing_3bet
            {
                get { return _m_facing_3bet; }
                set { _m_facing_3bet = value; }
            }

            /// <summary>
            /// Tag 9, sitting between m_facing_3bet at 8 and m_facing_5bet at 10.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
            public bool m_facing_4bet
            {
                get { return _m_facing_4bet; }
                set { _m_facing_4bet = value; }
            }

            [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
            public bool m_facing_5bet
            {
                get { return _m_facing_5bet; }
                set { _m_facing_5bet = value; }
            }

            [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
            public bool m_facing_allin
            {
                get { return _m_facing_allin; }
                set { _m_facing_allin = value; }
            }

            [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
            public bool m_facing_cbet
            {
                get { return _m_facing_cbet; }
                set { _m_facing_cbet = value; }
            }

            [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
            public bool m_facing_float
            {
                get { return _m_facing_float; }
                set { _m_facing_float = value; }
            }

            /// <summary>
            /// Tag 4, the lowest tag in round_info, so it is written first.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            public bool m_facing_raise
            {
                get { return _m_facing_raise; }
                set { _m_facing_raise = value; }
            }

            [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
            public bool m_facing_raise_pc
            {
                get { return _m_facing_raise_pc; }
                set { _m_facing_raise_pc = value; }
            }

            [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
            public bool m_facing_squeeze
            {
                get { return _m_facing_squeeze; }
                set { _m_facing_squeeze = value; }
            }

            /// <summary>
            /// The flg group uses tags 25, 28 and 30 through 34; m_flg_allin holds 34, the highest
            /// in that group.
            /// </summary>
            [global::ProtoBuf.ProtoMember(34, IsRequired = true)]
            public bool m_flg_allin
            {
                get { return _m_flg_allin; }
                set { _m_flg_allin = value; }
            }

            [global::ProtoBuf.ProtoMember(25, IsRequired = true)]
            public bool m_flg_bet
            {
                get { return _m_flg_bet; }
                set { _m_flg_bet = value; }
            }

            [global::ProtoBuf.ProtoMember(28, IsRequired = true)]
            public bool m_flg_call
            {
                get { return _m_flg_call; }
                set { _m_flg_call = value; }
            }

            [global::ProtoBuf.ProtoMember(31, IsRequired = true)]
            public bool m_flg_check
            {
                get { return _m_flg_check; }
                set { _m_flg_check = value; }
            }

            [global::ProtoBuf.ProtoMember(30, IsRequired = true)]
            public bool m_flg_fold
            {
                get { return _m_flg_fold; }
                set { _m_flg_fold = value; }
            }

            [global::ProtoBuf.ProtoMember(32, IsRequired = true)]
            public bool m_flg_open
            {
                get { return _m_flg_open; }
                set { _m_flg_open = value; }
            }

            [global::ProtoBuf.ProtoMember(33, IsRequired = true)]
            public bool m_flg_open_opp
            {
                get { return _m_flg_open_opp; }
                set { _m_flg_open_opp = value; }
            }

            [global::ProtoBuf.ProtoMember(18, IsRequired = true)]
            public bool m_position_on_raiser
            {
                get { return _m_position_on_raiser; }
                set { _m_position_on_raiser = value; }
            }

            [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
            public bool m_prior_player_went_allin
            {
                get { return _m_prior_player_went_allin; }
                set { _m_prior_player_went_allin = value; }
            }

            /// <summary>
            /// Tag 36, the only integer member and the highest tag in round_info, so it is written
            /// last among these members. Its default encoding round-trips any Int32 value, and
            /// IsRequired keeps zero on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(36, IsRequired = true)]
            public int m_raiser
            {
                get { return _m_raiser; }
                set { _m_raiser = value; }
            }

            [global::ProtoBuf.ProtoMember(17, IsRequired = true)]
            public bool m_vs_allin
            {
                get { return _m_vs_allin; }
                set { _m_vs_allin = value; }
            }

            /// <summary>
            /// Explicit IExtensible implementation. protobuf-net calls it while reading, to store
            /// fields whose tags this class does not declare, and while writing, to emit them
            /// again, so a read-then-write cycle keeps unknown data. The store is created only when
            /// createIfMissing is true, so a message with no unknown fields can leave the store
            /// null.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [global::ProtoBuf.ProtoContract]
        public partial class special_bounty_info : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Per-instance store for unrecognised fields, filled lazily through GetExtensionObject
            /// below.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Tag 3, a 64-bit integer, so amounts beyond the Int32 range fit without overflow.
            /// </summary>
            private long _m_amt;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            public long m_amt
            {
                get { return _m_amt; }
                set { _m_amt = value; }
            }

            /// <summary>
            /// Tag 2, raw bytes held by reference in the same way as the byte-array fields of
            /// table_window.
            /// </summary>
            private byte[] _m_loser;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            public byte[] m_loser
            {
                get { return _m_loser; }
                set { _m_loser = value; }
            }

            /// <summary>
            /// Same lazy pattern as in round_info. Passing the field by ref lets the library write
            /// a newly created store back into extensionObject, so later calls reuse the same store
            /// instead of creating another.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
