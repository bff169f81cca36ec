/*
 * Holds one player's record within an IMPLIB_out message as a protobuf-net data contract: amounts,
 * flags, cards, hand results and per-round lists, each bound to a wire tag by ProtoMember. Every
 * scalar property sits on a nullable backing field, so the object knows whether a value was ever
 * assigned, but the public getter hides that and hands back 0, 0.0, false or the enum default
 * instead. Byte arrays, hand_analysis objects and lists are stored and returned by reference, with
 * no copying. No member depends on another, so properties can be set in any order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace SelvoLio.HM3
{
	public partial class IMPLIB_out : global::ProtoBuf.IExtensible
	{
		public partial class player_info : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Nullable backing fields stay null until their setter runs; a fresh instance
			/// therefore has every one of them unset, and only the setter can make it non-null,
			/// since no member here clears one back to null.
			/// </summary>
			private long? _m_amt_ante;
			private long? _m_amt_before;
			private long? _m_amt_bet_f;
			private long? _m_amt_bet_f_atl;
			private long? _m_amt_bet_p;
			private long? _m_amt_bet_p_atl;
			private long? _m_amt_bet_r;
			private long? _m_amt_bet_r_atl;
			private long? _m_amt_bet_t;
			private long? _m_amt_bet_t_atl;
			private long? _m_amt_bet_ttl;
			private long? _m_amt_blind;
			private long? _m_amt_effstack_f;
			private long? _m_amt_effstack_p;
			private long? _m_amt_effstack_r;
			private long? _m_amt_effstack_t;
			private double? _m_amt_expected_won;
			private long? _m_amt_jackpot_contrib;
			private long? _m_amt_payout;
			private long? _m_amt_payout_fee;
			private long? _m_amt_won;
			private bool? _m_blind_steal_att;
			private bool? _m_blind_steal_def;
			private bool? _m_blind_steal_fold;
			private bool? _m_blind_steal_opp;
			private e_blind_type? _m_blind_type;
			/// <summary>
			/// Reference-typed backing fields start as null and are handed out as-is, so a caller
			/// that edits a returned array edits the array this object holds.
			/// </summary>
			private byte[] _m_card1;
			private byte[] _m_card2;
			private byte[] _m_card3;
			private byte[] _m_card4;
			private byte[] _m_finalHand;
			private byte[] _m_finalHand2;
			private int? _m_finalHandLow;
			private int? _m_finalHandLow2;
			private int? _m_finalHandType;
			private int? _m_finalHandType2;
			private bool? _m_folded;
			/// <summary>
			/// Both analysis fields stay null until assigned; code reading m_handAnalysis or
			/// m_handAnalysis2 must check for null before using the result.
			/// </summary>
			private hand_analysis _m_handAnalysis;
			private hand_analysis _m_handAnalysis2;
			private bool? _m_hero;
			private bool? _m_isAnonymous;
			private long? _m_lastRaiseUncalled;
			private bool? _m_logicalWinner;
			private byte[] _m_name;
			/// <summary>
			/// Unlike the other scalars this field is a plain int, so it has no unset state and
			/// reads 0 until assigned.
			/// </summary>
			private int _m_position;
			/// <summary>
			/// The three round lists start as empty List instances, so on a new object m_rnd_f,
			/// m_rnd_p and m_rnd_r can be enumerated without a null check.
			/// </summary>
			private List<round_info> _m_rnd_f = new List<round_info>();
			private bool? _m_rnd_f_first;
			private bool? _m_rnd_f_has_pos;
			private List<round_info> _m_rnd_p = new List<round_info>();
			private int? _m_rnd_p_face_limpers;
			private bool? _m_rnd_p_first;
			private bool? _m_rnd_p_folded_to;
			private bool? _m_rnd_p_has_pos;
			private bool? _m_rnd_p_limp;
			private List<round_info> _m_rnd_r = new List<round_info>();
			private bool? _m_rnd_r_donk;
			private bool? _m_rnd_r_donk_opp;
			private bool? _m_rnd_r_facing_donk;
			/// <summary>
			/// The tag number, not the property name or its place in the file, identifies the
			/// member on the wire; renaming or reordering properties keeps existing data readable,
			/// while changing a number breaks it.
			/// </summary>
			[global::ProtoBuf.ProtoMember(20)]
			public long m_amt_ante
			{
				// Wrapping the value marks the member as set even when the value is 0, so an
				// explicit zero and a never-set field differ in the backing field.
				set { this._m_amt_ante = new long?(value); }
				// GetValueOrDefault turns an unset field into 0, so callers cannot tell a missing
				// ante from a zero ante through this getter.
				get { return this._m_amt_ante.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(14)]
			public long m_amt_before
			{
				set { this._m_amt_before = new long?(value); }
				get { return this._m_amt_before.GetValueOrDefault(); }
			}
			/// <summary>
			/// The _f, _p, _r and _t amounts each pair with an _atl companion on the next tag up
			/// (28/29, 26/27, 32/33, 30/31); m_amt_bet_ttl follows on tag 34.
			/// </summary>
			[global::ProtoBuf.ProtoMember(28)]
			public long m_amt_bet_f
			{
				set { this._m_amt_bet_f = new long?(value); }
				get { return this._m_amt_bet_f.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(29)]
			public long m_amt_bet_f_atl
			{
				set { this._m_amt_bet_f_atl = new long?(value); }
				get { return this._m_amt_bet_f_atl.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(26)]
			public long m_amt_bet_p
			{
				set { this._m_amt_bet_p = new long?(value); }
				get { return this._m_amt_bet_p.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(27)]
			public long m_amt_bet_p_atl
			{
				set { this._m_amt_bet_p_atl = new long?(value); }
				get { return this._m_amt_bet_p_atl.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(32)]
			public long m_amt_bet_r
			{
				set { this._m_amt_bet_r = new long?(value); }
				get { return this._m_amt_bet_r.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(33)]
			public long m_amt_bet_r_atl
			{
				set { this._m_amt_bet_r_atl = new long?(value); }
				get { return this._m_amt_bet_r_atl.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(30)]
			public long m_amt_bet_t
			{
				set { this._m_amt_bet_t = new long?(value); }
				get { return this._m_amt_bet_t.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(31)]
			public long m_amt_bet_t_atl
			{
				set { this._m_amt_bet_t_atl = new long?(value); }
				get { return this._m_amt_bet_t_atl.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(34)]
			public long m_amt_bet_ttl
			{
				set { this._m_amt_bet_ttl = new long?(value); }
				get { return this._m_amt_bet_ttl.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(19)]
			public long m_amt_blind
			{
				set { this._m_amt_blind = new long?(value); }
				get { return this._m_amt_blind.GetValueOrDefault(); }
			}
			/// <summary>
			/// The four effective-stack amounts use tags 35 to 38, in a different order from the
			/// declarations here; each reads 0 when unset.
			/// </summary>
			[global::ProtoBuf.ProtoMember(36)]
			public long m_amt_effstack_f
			{
				set { this._m_amt_effstack_f = new long?(value); }
				get { return this._m_amt_effstack_f.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(35)]
			public long m_amt_effstack_p
			{
				set { this._m_amt_effstack_p = new long?(value); }
				get { return this._m_amt_effstack_p.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(38)]
			public long m_amt_effstack_r
			{
				set { this._m_amt_effstack_r = new long?(value); }
				get { return this._m_amt_effstack_r.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(37)]
			public long m_amt_effstack_t
			{
				set { this._m_amt_effstack_t = new long?(value); }
				get { return this._m_amt_effstack_t.GetValueOrDefault(); }
			}
			/// <summary>
			/// The one floating-point amount in the class; an unset value reads as 0.0, not NaN.
			/// </summary>
			[global::ProtoBuf.ProtoMember(17)]
			public double m_amt_expected_won
			{
				set { this._m_amt_expected_won = new double?(value); }
				get { return this._m_amt_expected_won.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(13)]
			public long m_amt_jackpot_contrib
			{
				set { this._m_amt_jackpot_contrib = new long?(value); }
				get { return this._m_amt_jackpot_contrib.GetValueOrDefault(); }
			}
			/// <summary>
			/// Payout and payout fee use tags 80 and 81, well above the others; a new member's tag
			/// has to differ from every tag already in use in this contract.
			/// </summary>
			[global::ProtoBuf.ProtoMember(80)]
			public long m_amt_payout
			{
				set { this._m_amt_payout = new long?(value); }
				get { return this._m_amt_payout.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(81)]
			public long m_amt_payout_fee
			{
				set { this._m_amt_payout_fee = new long?(value); }
				get { return this._m_amt_payout_fee.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(16)]
			public long m_amt_won
			{
				set { this._m_amt_won = new long?(value); }
				get { return this._m_amt_won.GetValueOrDefault(); }
			}
			/// <summary>
			/// The four blind-steal flags use tags 22 to 25 and each reads false when unset, so
			/// false can mean either an explicit false or absence.
			/// </summary>
			[global::ProtoBuf.ProtoMember(25)]
			public bool m_blind_steal_att
			{
				set { this._m_blind_steal_att = new bool?(value); }
				get { return this._m_blind_steal_att.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(22)]
			public bool m_blind_steal_def
			{
				set { this._m_blind_steal_def = new bool?(value); }
				get { return this._m_blind_steal_def.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(23)]
			public bool m_blind_steal_fold
			{
				set { this._m_blind_steal_fold = new bool?(value); }
				get { return this._m_blind_steal_fold.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(24)]
			public bool m_blind_steal_opp
			{
				set { this._m_blind_steal_opp = new bool?(value); }
				get { return this._m_blind_steal_opp.GetValueOrDefault(); }
			}
			/// <summary>
			/// DefaultValue and the getter's fallback both name BlindN; protobuf-net reads that
			/// attribute as the member's default value, so if one is changed the other must change
			/// with it or the declared default and the value the getter reports will differ.
			/// </summary>
			[global::ProtoBuf.ProtoMember(21)]
			[DefaultValue(e_blind_type.BlindN)]
			public e_blind_type m_blind_type
			{
				set { this._m_blind_type = new e_blind_type?(value); }
				// The null-coalescing fallback gives BlindN whenever no value was assigned,
				// matching the attribute above.
				get { return this._m_blind_type ?? e_blind_type.BlindN; }
			}
			/// <summary>
			/// The four card members hold raw byte arrays under tags 4 to 7; any of them may be
			/// null when never set.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4)]
			public byte[] m_card1
			{
				get { return this._m_card1; }
				set { this._m_card1 = value; }
			}
			[global::ProtoBuf.ProtoMember(5)]
			public byte[] m_card2
			{
				get { return this._m_card2; }
				set { this._m_card2 = value; }
			}
			[global::ProtoBuf.ProtoMember(6)]
			public byte[] m_card3
			{
				get { return this._m_card3; }
				set { this._m_card3 = value; }
			}
			[global::ProtoBuf.ProtoMember(7)]
			public byte[] m_card4
			{
				get { return this._m_card4; }
				set { this._m_card4 = value; }
			}
			/// <summary>
			/// The second set of final-hand members mirrors the first four tags shifted up by four:
			/// hand 39 and 43, type 40 and 44, analysis 41 and 45, low 42 and 46.
			/// </summary>
			[global::ProtoBuf.ProtoMember(39)]
			public byte[] m_finalHand
			{
				get { return this._m_finalHand; }
				set { this._m_finalHand = value; }
			}
			[global::ProtoBuf.ProtoMember(43)]
			public byte[] m_finalHand2
			{
				get { return this._m_finalHand2; }
				set { this._m_finalHand2 = value; }
			}
			/// <summary>
			/// An unset low value reads as 0, which cannot be told apart from a stored 0 through
			/// this getter.
			/// </summary>
			[global::ProtoBuf.ProtoMember(42)]
			public int m_finalHandLow
			{
				set { this._m_finalHandLow = new int?(value); }
				get { return this._m_finalHandLow.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(46)]
			public int m_finalHandLow2
			{
				set { this._m_finalHandLow2 = new int?(value); }
				get { return this._m_finalHandLow2.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(40)]
			public int m_finalHandType
			{
				set { this._m_finalHandType = new int?(value); }
				get { return this._m_finalHandType.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(44)]
			public int m_finalHandType2
			{
				set { this._m_finalHandType2 = new int?(value); }
				get { return this._m_finalHandType2.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(11)]
			public bool m_folded
			{
				set { this._m_folded = new bool?(value); }
				get { return this._m_folded.GetValueOrDefault(); }
			}
			/// <summary>
			/// Nested message stored by reference; assigning null through the setter returns the
			/// member to its unset state.
			/// </summary>
			[global::ProtoBuf.ProtoMember(41)]
			public hand_analysis m_handAnalysis
			{
				get { return this._m_handAnalysis; }
				set { this._m_handAnalysis = value; }
			}
			[global::ProtoBuf.ProtoMember(45)]
			public hand_analysis m_handAnalysis2
			{
				get { return this._m_handAnalysis2; }
				set { this._m_handAnalysis2 = value; }
			}
			[global::ProtoBuf.ProtoMember(8)]
			public bool m_hero
			{
				set { this._m_hero = new bool?(value); }
				get { return this._m_hero.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(78)]
			public bool m_isAnonymous
			{
				set { this._m_isAnonymous = new bool?(value); }
				get { return this._m_isAnonymous.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(76)]
			public long m_lastRaiseUncalled
			{
				set { this._m_lastRaiseUncalled = new long?(value); }
				get { return this._m_lastRaiseUncalled.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(12)]
			public bool m_logicalWinner
			{
				set { this._m_logicalWinner = new bool?(value); }
				get { return this._m_logicalWinner.GetValueOrDefault(); }
			}
			/// <summary>
			/// Together with m_position, one of only two members marked IsRequired in this class;
			/// its getter may still return null on an instance where nothing was assigned.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
			public byte[] m_name
			{
				get { return this._m_name; }
				set { this._m_name = value; }
			}
			/// <summary>
			/// Required member backed by the plain int field, so it always holds a value, 0 by
			/// default.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
			public int m_position
			{
				get { return this._m_position; }
				set { this._m_position = value; }
			}
			/// <summary>
			/// The setter replaces the list instance outright and accepts null, after which the
			/// getter returns null and the empty-list start no longer holds.
			/// </summary>
			[global::ProtoBuf.ProtoMember(73)]
			public List<round_info> m_rnd_f
			{
				get { return this._m_rnd_f; }
				set { this._m_rnd_f = value; }
			}
			[global::ProtoBuf.ProtoMember(52)]
			public bool m_rnd_f_first
			{
				set { this._m_rnd_f_first = new bool?(value); }
				get { return this._m_rnd_f_first.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(53)]
			public bool m_rnd_f_has_pos
			{
				set { this._m_rnd_f_has_pos = new bool?(value); }
				get { return this._m_rnd_f_has_pos.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(72)]
			public List<round_info> m_rnd_p
			{
				get { return this._m_rnd_p; }
				set { this._m_rnd_p = value; }
			}
			/// <summary>
			/// A count rather than a flag; it reads 0 both when unset and when stored as 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(51)]
			public int m_rnd_p_face_limpers
			{
				set { this._m_rnd_p_face_limpers = new int?(value); }
				get { return this._m_rnd_p_face_limpers.GetValueOrDefault(); }
			}
			/// <summary>
			/// The _p flags occupy tags 47 to 50, and m_rnd_p_face_limpers takes 51.
			/// </summary>
			[global::ProtoBuf.ProtoMember(47)]
			public bool m_rnd_p_first
			{
				set { this._m_rnd_p_first = new bool?(value); }
				get { return this._m_rnd_p_first.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(50)]
			public bool m_rnd_p_folded_to
			{
				set { this._m_rnd_p_folded_to = new bool?(value); }
				get { return this._m_rnd_p_folded_to.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(48)]
			public bool m_rnd_p_has_pos
			{
				set { this._m_rnd_p_has_pos = new bool?(value); }
				get { return this._m_rnd_p_has_pos.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(49)]
			public bool m_rnd_p_limp
			{
				set { this._m_rnd_p_limp = new bool?(value); }
				get { return this._m_rnd_p_limp.GetValueOrDefault(); }
			}
			/// <summary>
			/// Same reference semantics as the other two round lists; callers adding to the
			/// returned list change this object's contents directly.
			/// </summary>
			[global::ProtoBuf.ProtoMember(75)]
			public List<round_info> m_rnd_r
			{
				get { return this._m_rnd_r; }
				set { this._m_rnd_r = value; }
			}
			/// <summary>
			/// The three _r flags use tags 69 to 71, declared here in an order different from their
			/// tag numbers; each reads false when unset.
			/// </summary>
			[global::ProtoBuf.ProtoMember(70)]
			public bool m_rnd_r_donk
			{
				set { this._m_rnd_r_donk = new bool?(value); }
				get { return this._m_rnd_r_donk.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(69)]
			public bool m_rnd_r_donk_opp
			{
				set { this._m_rnd_r_donk_opp = new bool?(value); }
				get { return this._m_rnd_r_donk_opp.GetValueOrDefault(); }
			}
			[global::ProtoBuf.ProtoMember(71)]
			public bool m_rnd_r_facing_donk
			{
				set { this._m_rnd_r_facing_donk = new bool?(value); }
				get { return this._m_rnd_r_facing_donk.GetValueOrDefault(); }
			}
		}
	}
}
