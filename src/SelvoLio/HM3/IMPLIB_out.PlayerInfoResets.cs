/*
 * Holds one player's record inside the IMPLIB_out message as a protobuf-net contract. Each
 * optional scalar sits in a nullable backing field, where null means never set or cleared. The
 * public properties read through GetValueOrDefault, so an unset flag reads as false and an unset
 * number as 0. Resetm_* methods put a field back to null, and ShouldSerializem_* methods report
 * whether it is non-null, which protobuf-net checks by name before writing that member. Repeated
 * members are lists that start empty, and unknown tags met while reading are kept in an extension
 * object so they survive a round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM3
{
  public partial class IMPLIB_out : global::ProtoBuf.IExtensible
  {
    public partial class player_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null and is filled only when protobuf-net asks for it through GetExtensionObject
        /// with createIfMissing set. It keeps fields whose tags no member of this class maps.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Nullable so that "never set" stays distinct from 0. Resetm_amt_after and
        /// ShouldSerializem_amt_after below work on this field directly rather than through a
        /// property.
        /// </summary>
        private long? _m_amt_after;
        /// <summary>
        /// Every bool? flag from here on follows one rule: null is unset and reads as false, while
        /// a stored true or an explicit false counts as set.
        /// </summary>
        private bool? _m_rnd_r_first;
        private bool? _m_rnd_r_float;
        /// <summary>
        /// Numeric counterpart of the flags. Null reads as 0 through m_rnd_r_float_btr, and a
        /// stored 0 is also a real value, so a read of 0 alone does not show which case holds.
        /// </summary>
        private int? _m_rnd_r_float_btr;
        private bool? _m_rnd_r_float_opp;
        private bool? _m_rnd_r_float_req;
        private bool? _m_rnd_r_has_pos;
        /// <summary>
        /// The constructor replaces this initializer with another empty list, so a fresh instance
        /// always starts with an empty, non-null list. During deserialization protobuf-net adds
        /// decoded elements to the list it finds here.
        /// </summary>
        private global::System.Collections.Generic.List<round_info> _m_rnd_t = new global::System.Collections.Generic.List<round_info>();
        private bool? _m_rnd_t_donk;
        private bool? _m_rnd_t_donk_opp;
        private bool? _m_rnd_t_facing_donk;
        private bool? _m_rnd_t_first;
        private bool? _m_rnd_t_float;
        /// <summary>
        /// Same shape as _m_rnd_r_float_btr. Null reads as 0, and the value is written as a plain
        /// varint when present.
        /// </summary>
        private int? _m_rnd_t_float_btr;
        private bool? _m_rnd_t_float_opp;
        private bool? _m_rnd_t_float_req;
        private bool? _m_rnd_t_has_pos;
        /// <summary>
        /// Nullable like the flags above; its reset method is Resetm_sawShowdown.
        /// </summary>
        private bool? _m_sawShowdown;
        /// <summary>
        /// Unlike the other scalar fields here, this one is not nullable. It has no unset state, so
        /// a new instance holds 0 until assigned.
        /// </summary>
        private int _m_seat;
        private bool? _m_showed;
        /// <summary>
        /// Also re-created by the constructor, so callers get an empty list rather than null on a
        /// new instance.
        /// </summary>
        private global::System.Collections.Generic.List<special_bounty_info> _m_special_bounty = new global::System.Collections.Generic.List<special_bounty_info>();
        /// <summary>
        /// Null reads as 0.0 through m_val_equity. Any stored value, 0.0 included, counts as set.
        /// </summary>
        private double? _m_val_equity;
        private bool? _m_vsAllin;
              
      /// <summary>
      /// Tag 63 is this member's identity on the wire. Stored data is matched by this number, not
      /// by property name or by the order of members in source, so changing or reusing it breaks
      /// reading of data already written. IsRequired = false lets the member be absent.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(63, IsRequired = false, Name="m_rnd_r_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_r_first
      {
        // NoInlining keeps the JIT from inlining this accessor. The getter turns null into false,
        // so it cannot tell unset from a stored false.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_r_first.GetValueOrDefault(); }
        // Assigning any value, false included, makes the backing field non-null. It stays set
        // until Resetm_rnd_r_first clears it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_r_first = value; }
      }
      /// <summary>
      /// Tags in this group do not follow source order (63, 68, 66, 67, 65, 64). Each property is
      /// tied only to its own number.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(68, IsRequired = false, Name="m_rnd_r_float", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_r_float
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_r_float.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_r_float = value; }
      }
      /// <summary>
      /// TwosComplement encodes the int as a standard varint. A value such as 5 takes one byte,
      /// while a negative value such as -1 takes ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(66, IsRequired = false, Name="m_rnd_r_float_btr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_rnd_r_float_btr
      {
        // Returns 0 when the backing field is null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_r_float_btr.GetValueOrDefault(); }
        // Storing 0 here still marks the member as set, unlike leaving it untouched.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_r_float_btr = value; }
      }
      /// <summary>
      /// Flag with tag 67; it reads false when unset.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(67, IsRequired = false, Name="m_rnd_r_float_opp", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_r_float_opp
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_r_float_opp.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_r_float_opp = value; }
      }
      /// <summary>
      /// Tag 65; same optional bool pattern as the neighbouring r-group members.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(65, IsRequired = false, Name="m_rnd_r_float_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_r_float_req
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_r_float_req.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_r_float_req = value; }
      }
      /// <summary>
      /// Tag 64 is the lowest number in the m_rnd_r_* group shown here.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(64, IsRequired = false, Name="m_rnd_r_has_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_r_has_pos
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_r_has_pos.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_r_has_pos = value; }
      }
      /// <summary>
      /// Repeated member: each round_info element is written under tag 74. An empty list writes
      /// nothing, so after a round trip an empty list and a missing one both come back as the empty
      /// list the constructor created.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(74, Name="m_rnd_t", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<round_info> m_rnd_t
      {
        // Returns the live list, so adding to the result changes this object directly.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t; }
        // Stores the given reference as is, with no copy. The caller and this object then share
        // one list.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t = value; }
      }
      /// <summary>
      /// Tag 61; the t-group flags use tags 54 to 62 and do not follow source order.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(61, IsRequired = false, Name="m_rnd_t_donk", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_donk
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_donk.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_donk = value; }
      }
      /// <summary>
      /// Tag 60, read as false when unset.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(60, IsRequired = false, Name="m_rnd_t_donk_opp", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_donk_opp
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_donk_opp.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_donk_opp = value; }
      }
      /// <summary>
      /// Tag 62, the highest tag among the t-group flags.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(62, IsRequired = false, Name="m_rnd_t_facing_donk", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_facing_donk
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_facing_donk.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_facing_donk = value; }
      }
      /// <summary>
      /// Tag 54 is the lowest tag in the t group.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(54, IsRequired = false, Name="m_rnd_t_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_first
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_first.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_first = value; }
      }
      /// <summary>
      /// Tag 59; a plain optional flag.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(59, IsRequired = false, Name="m_rnd_t_float", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_float
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_float.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_float = value; }
      }
      /// <summary>
      /// Same varint encoding as m_rnd_r_float_btr. Negative values cost ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(57, IsRequired = false, Name="m_rnd_t_float_btr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_rnd_t_float_btr
      {
        // Gives 0 when unset.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_float_btr.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_float_btr = value; }
      }
      /// <summary>
      /// Tag 58; optional flag.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(58, IsRequired = false, Name="m_rnd_t_float_opp", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_float_opp
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_float_opp.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_float_opp = value; }
      }
      /// <summary>
      /// Tag 56; optional flag.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(56, IsRequired = false, Name="m_rnd_t_float_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_float_req
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_float_req.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_float_req = value; }
      }
      /// <summary>
      /// Tag 55; optional flag.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(55, IsRequired = false, Name="m_rnd_t_has_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_rnd_t_has_pos
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_rnd_t_has_pos.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_rnd_t_has_pos = value; }
      }
      /// <summary>
      /// Tag 10; far below the t and r ranges, but tag numbers only need to be unique within this
      /// message.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name="m_sawShowdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_sawShowdown
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_sawShowdown.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_sawShowdown = value; }
      }
      /// <summary>
      /// IsRequired = true on tag 2 means the member is written even when it holds 0, because there
      /// is no unset state to skip.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="m_seat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int m_seat
      {
        // Reads the field directly with no default substitution, since the field cannot be null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_seat; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_seat = value; }
      }
      [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="m_showed", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_showed
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_showed.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_showed = value; }
      }
      /// <summary>
      /// Repeated member under tag 79. It behaves like m_rnd_t: elements are added on read, and an
      /// empty list writes nothing.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(79, Name="m_special_bounty", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<special_bounty_info> m_special_bounty
      {
        // Hands out the live list; changes through it affect this object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_special_bounty; }
        // Keeps the caller's list reference rather than copying it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_special_bounty = value; }
      }
      /// <summary>
      /// FixedSize writes the double as a 64-bit fixed field: 8 bytes after the tag, whatever the
      /// value, including 0.0.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name="m_val_equity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public double m_val_equity
      {
        // Returns 0.0 when no value has been stored or after Resetm_val_equity.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_val_equity.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_val_equity = value; }
      }
      /// <summary>
      /// Tag 77; an optional flag read as false when unset.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(77, IsRequired = false, Name="m_vsAllin", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool m_vsAllin
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get { return _m_vsAllin.GetValueOrDefault(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set { _m_vsAllin = value; }
      }
      /// <summary>
      /// Prepares the five repeated members. All scalar optionals stay null, and m_seat stays 0.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public player_info()
      {
        // Gives each repeated member a fresh empty list through its property, so callers can Add
        // without a null check.
        this.m_rnd_p = new List<round_info>();
        this.m_rnd_f = new List<round_info>();
        // Replaces the list made by the _m_rnd_t field initializer. The net effect is one empty
        // list per instance.
        this.m_rnd_t = new List<round_info>();
        this.m_rnd_r = new List<round_info>();
        // Replaces the initializer's list for m_special_bounty in the same way.
        this.m_special_bounty = new List<special_bounty_info>();

      }
      
      /// <summary>
      /// Explicit IExtensible implementation called by protobuf-net. With createIfMissing false it
      /// can return null when nothing was stored. With true, Extensible.GetExtensionObject creates
      /// the store and writes it into extensionObject through the ref argument.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Puts the backing field back to null. ShouldSerializem_amt_after then returns false, and
      /// the next write leaves the member out.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_after() { this._m_amt_after = null; }
      /// <summary>
      /// Each Resetm_amt_* method clears one amount field and leaves the others untouched.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_ante() { this._m_amt_ante = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_before() { this._m_amt_before = null; }
      /// <summary>
      /// The bet_f, bet_p, bet_r and bet_t amounts each have their own reset, and so do their _atl
      /// variants.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_f() { this._m_amt_bet_f = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_f_atl() { this._m_amt_bet_f_atl = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_p() { this._m_amt_bet_p = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_p_atl() { this._m_amt_bet_p_atl = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_r() { this._m_amt_bet_r = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_r_atl() { this._m_amt_bet_r_atl = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_t() { this._m_amt_bet_t = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_t_atl() { this._m_amt_bet_t_atl = null; }
      /// <summary>
      /// Clears the m_amt_bet_ttl field alone. It does not touch the per-group bet fields above.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_bet_ttl() { this._m_amt_bet_ttl = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_blind() { this._m_amt_blind = null; }
      /// <summary>
      /// The four effstack fields are cleared independently, one method each.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_effstack_f() { this._m_amt_effstack_f = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_effstack_p() { this._m_amt_effstack_p = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_effstack_r() { this._m_amt_effstack_r = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_effstack_t() { this._m_amt_effstack_t = null; }
      /// <summary>
      /// After this call the amount is unset rather than 0, so reads give 0 but
      /// ShouldSerializem_amt_expected_won, where defined, would report unset.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_expected_won() { this._m_amt_expected_won = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_jackpot_contrib() { this._m_amt_jackpot_contrib = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_payout() { this._m_amt_payout = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_payout_fee() { this._m_amt_payout_fee = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_amt_won() { this._m_amt_won = null; }
      /// <summary>
      /// The four blind_steal flags have separate resets, so clearing one leaves the rest as they
      /// were.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_blind_steal_att() { this._m_blind_steal_att = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_blind_steal_def() { this._m_blind_steal_def = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_blind_steal_fold() { this._m_blind_steal_fold = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_blind_steal_opp() { this._m_blind_steal_opp = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_blind_type() { this._m_blind_type = null; }
      /// <summary>
      /// Each card field is cleared on its own; resetting m_card1 does not affect m_card2 to
      /// m_card4.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_card1() { this._m_card1 = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_card2() { this._m_card2 = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_card3() { this._m_card3 = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_card4() { this._m_card4 = null; }
      /// <summary>
      /// The finalHand, finalHandLow and finalHandType fields and their "2" counterparts are reset
      /// one by one.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_finalHand() { this._m_finalHand = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_finalHand2() { this._m_finalHand2 = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_finalHandLow() { this._m_finalHandLow = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_finalHandLow2() { this._m_finalHandLow2 = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_finalHandType() { this._m_finalHandType = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_finalHandType2() { this._m_finalHandType2 = null; }
      /// <summary>
      /// Returns m_folded to unset; afterwards reads give false, the same as an explicit false.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_folded() { this._m_folded = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_hero() { this._m_hero = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_isAnonymous() { this._m_isAnonymous = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_lastRaiseUncalled() { this._m_lastRaiseUncalled = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_logicalWinner() { this._m_logicalWinner = null; }
      /// <summary>
      /// The f- and p-group flags each get their own reset, matching the per-group layout of the r
      /// and t groups.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_f_first() { this._m_rnd_f_first = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_f_has_pos() { this._m_rnd_f_has_pos = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_p_face_limpers() { this._m_rnd_p_face_limpers = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_p_first() { this._m_rnd_p_first = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_p_folded_to() { this._m_rnd_p_folded_to = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_p_has_pos() { this._m_rnd_p_has_pos = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_p_limp() { this._m_rnd_p_limp = null; }
      /// <summary>
      /// The r-group donk flags are cleared separately from their t-group counterparts below.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_donk() { this._m_rnd_r_donk = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_donk_opp() { this._m_rnd_r_donk_opp = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_facing_donk() { this._m_rnd_r_facing_donk = null; }
      /// <summary>
      /// Only this method returns m_rnd_r_first to the unset state; assigning false through the
      /// setter still counts as set.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_first() { this._m_rnd_r_first = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_float() { this._m_rnd_r_float = null; }
      /// <summary>
      /// Resets the int back to null; the property then reads 0.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_float_btr() { this._m_rnd_r_float_btr = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_float_opp() { this._m_rnd_r_float_opp = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_float_req() { this._m_rnd_r_float_req = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_r_has_pos() { this._m_rnd_r_has_pos = null; }
      /// <summary>
      /// The t-group resets mirror the r-group ones above, one per optional member.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_donk() { this._m_rnd_t_donk = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_donk_opp() { this._m_rnd_t_donk_opp = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_facing_donk() { this._m_rnd_t_facing_donk = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_first() { this._m_rnd_t_first = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_float() { this._m_rnd_t_float = null; }
      /// <summary>
      /// Clears the stored count; a later read gives 0.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_float_btr() { this._m_rnd_t_float_btr = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_float_opp() { this._m_rnd_t_float_opp = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_float_req() { this._m_rnd_t_float_req = null; }
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_rnd_t_has_pos() { this._m_rnd_t_has_pos = null; }
      /// <summary>
      /// After this, m_sawShowdown reads false and the field is treated as never set.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_sawShowdown() { this._m_sawShowdown = null; }
      /// <summary>
      /// Clears m_showed back to null.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_showed() { this._m_showed = null; }
      /// <summary>
      /// After this, m_val_equity reads 0.0, and the 8-byte field is no longer stored.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_val_equity() { this._m_val_equity = null; }
      /// <summary>
      /// Clears m_vsAllin; it is the last optional flag with a reset method here.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void Resetm_vsAllin() { this._m_vsAllin = null; }
      /// <summary>
      /// protobuf-net looks up this method by name before writing m_amt_after. For example, a new
      /// instance holds null, so this returns false and the member is omitted. Storing 0 makes it
      /// return true and writes a zero. Resetm_amt_after makes it false again.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool ShouldSerializem_amt_after() { return _m_amt_after != null; }
      /// <summary>
      /// Same null test for m_amt_ante; only a stored value, 0 included, makes it true.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool ShouldSerializem_amt_ante() { return _m_amt_ante != null; }
      /// <summary>
      /// True once m_amt_before holds any value.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool ShouldSerializem_amt_before() { return _m_amt_before != null; }
      /// <summary>
      /// Reports whether m_amt_bet_f is set; it is independent of m_amt_bet_f_atl below.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool ShouldSerializem_amt_bet_f() { return _m_amt_bet_f != null; }
      /// <summary>
      /// True when m_amt_bet_f_atl holds a value. Resetm_amt_bet_f_atl is the only shown way to
      /// make it false again.
      /// </summary>
      [global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool ShouldSerializem_amt_bet_f_atl() { return _m_amt_bet_f_atl != null; }
    }
  }
}
