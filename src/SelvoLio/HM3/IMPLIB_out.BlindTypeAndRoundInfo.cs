/*
 * Declares the protobuf-net wire contracts for two classes nested in IMPLIB_out. player_info gets
 * an enum, e_blind_type, and a run of ShouldSerialize methods. round_info gets its backing fields
 * and properties tagged with ProtoMember numbers. When protobuf-net writes a player_info, it calls
 * each ShouldSerialize method to decide whether to emit the matching member, and each method
 * answers by testing one private field against null. round_info's properties are plain get/set
 * pairs over private fields, and each is marked IsRequired so it is written even when it holds
 * false or zero.
 */
using System.Linq.Expressions;

using ProtoBuf;

namespace SelvoLio.HM3
{
    public partial class IMPLIB_out : global::ProtoBuf.IExtensible
    {
        public partial class player_info : global::ProtoBuf.IExtensible
        {
        	/// <summary>
        	/// ProtoContract lets protobuf-net treat e_blind_type as a contract type. On the wire
        	/// only the integer value, 0 through 5, travels, and each ProtoEnum Name gives the
        	/// label used for that value in a generated schema. Renumbering a member changes what
        	/// already stored data decodes to, so the numbers must stay fixed once data exists.
        	/// </summary>
        	[global::ProtoBuf.ProtoContract()]
        	public enum e_blind_type
            {
                
                /// <summary>
                /// BlindN holds 0, which is also the value any e_blind_type variable has before
                /// anything is assigned, because 0 is the default of every C# enum.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name=@"BLIND_N")]
                BlindN = 0,
                
                /// <summary>
                /// BlindS and BlindB take 1 and 2, so the single-letter kinds sit below the
                /// combined ones.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name=@"BLIND_S")]
                BlindS = 1,
                
                [global::ProtoBuf.ProtoEnum(Name=@"BLIND_B")]
                BlindB = 2,
                
                /// <summary>
                /// BlindDs, BlindDb and BlindDsb follow in sequence as 3, 4 and 5. What has to stay
                /// stable is the number on each member, not the order in which they are declared.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name=@"BLIND_DS")]
                BlindDs = 3,
                
                [global::ProtoBuf.ProtoEnum(Name=@"BLIND_DB")]
                BlindDb = 4,
                
                /// <summary>
                /// BlindDsb at 5 is the highest value declared. An integer outside 0 to 5 matches
                /// none of these names.
                /// </summary>
                [global::ProtoBuf.ProtoEnum(Name=@"BLIND_DSB")]
                BlindDsb = 5
            }

      	/// <summary>
      	/// protobuf-net looks for a public bool method named ShouldSerialize followed by a member
      	/// name, so this method governs m_amt_bet_p. It returns true only while dPf9Y1S6138 is
      	/// non-null. When it returns false, the member is left out of the output entirely rather
      	/// than written as a default. Renaming either this method or the member breaks the pairing,
      	/// and serialization then carries on without the check.
      	/// </summary>
      	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_p() { return this.dPf9Y1S6138 != null; }
        /// <summary>
        /// This is the same null test for the _atl variant. If D0L9YYrqZps is null, m_amt_bet_p_atl
        /// is omitted whether or not m_amt_bet_p itself is written.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_p_atl() { return this.D0L9YYrqZps != null; }
        /// <summary>
        /// This pairs with the method below it in the same way as the _p pair above: m_amt_bet_r
        /// and m_amt_bet_r_atl are each decided only by their own field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_r() { return this.Yi39YWRsipf != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_r_atl() { return this.dG39YoZ9k5E != null; }
        /// <summary>
        /// If tYl9YMKDlBW is null, m_amt_bet_t is skipped. xSg9Yap7pKr, tested on the next method,
        /// decides the _atl member separately.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_t() { return this.tYl9YMKDlBW != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_t_atl() { return this.xSg9Yap7pKr != null; }
        /// <summary>
        /// Each method here tests only its own field. So m_amt_bet_ttl can be written while the
        /// per-street amounts beside it are absent, or the reverse, and no code here keeps them
        /// consistent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_bet_ttl() { return this.Uaq9Yua9nyU != null; }
        /// <summary>
        /// m_amt_blind is written only when FTG9YIGlQH9 is non-null. A present value of zero is
        /// still written, because only null counts as absent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_blind() { return this.FTG9YIGlQH9 != null; }
        /// <summary>
        /// The four effstack members, f, p, r and t, each map to their own field. For example, with
        /// only mfo9YCQjWP3 set, just m_amt_effstack_r reaches the output.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_effstack_f() { return this.fMX9YDaYc8J != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_effstack_p() { return this.QGs9YnBarE7 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_effstack_r() { return this.mfo9YCQjWP3 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_effstack_t() { return this.GOb9YAVOaXI != null; }
        /// <summary>
        /// m_amt_expected_won is tested on zBf9YtW7teP alone, with no link to whether m_amt_won is
        /// present.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_expected_won() { return this.zBf9YtW7teP != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_jackpot_contrib() { return this.USO9YXvRnFp != null; }
        /// <summary>
        /// The field names do not follow the member names, so the only link between m_amt_payout
        /// and xra9SU10ZLC is this method body. When moving or renaming a field, check every method
        /// that tests it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_payout() { return this.xra9SU10ZLC != null; }
        /// <summary>
        /// m_amt_payout_fee has its own presence check, so a fee can be sent without the payout it
        /// sits beside.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_payout_fee() { return this.hnp9SlYjpFF != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_amt_won() { return this.uiu9YEW03gr != null; }
        /// <summary>
        /// The four blind_steal members, att, def, fold and opp, are each gated separately by a
        /// null test on one field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_blind_steal_att() { return this.bq39YPrV3QL != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_blind_steal_def() { return this.I8K9Y2rbXsk != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_blind_steal_fold() { return this.QBs9YTRA2Bs != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_blind_steal_opp() { return this.PBA9Y3nbfVc != null; }
        /// <summary>
        /// Only the null check decides here. Any non-null value in eh29YfFWYiD makes m_blind_type
        /// written, including a zero one, so a default of zero is not treated as absent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_blind_type() { return this.eh29YfFWYiD != null; }
        /// <summary>
        /// m_card1 to m_card4 each have their own test, so a player_info can carry any subset of
        /// the four. For example, it can carry card1 and card2 only, with the other two left off
        /// the wire.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_card1() { return this.f4y9Y627UU2 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_card2() { return this.GoG9Yvobe1i != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_card3() { return this.iig9YiyFEVd != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_card4() { return this.wuE9Y5goVmT != null; }
        /// <summary>
        /// The finalHand, finalHandLow and finalHandType members come in plain and 2 forms, and
        /// each of the six is checked on its own field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_finalHand() { return this.dNd9YLR8Mcm != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_finalHand2() { return this.rSl9Y0ty4Ex != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_finalHandLow() { return this.zJf9Y42u2d9 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_finalHandLow2() { return this.RoR9YqVxpFV != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_finalHandType() { return this.Jsa9YNsgfQJ != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_finalHandType2() { return this.VHA9YjOAaAx != null; }
        /// <summary>
        /// For flag-like members such as m_folded, presence and content are separate. A null field
        /// means the member is not written, while a non-null field is written whatever it holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_folded() { return this.Rqh9YUYBen2 != null; }
        /// <summary>
        /// m_hero is written only when I6p9YZLZn00 is set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_hero() { return this.I6p9YZLZn00 != null; }
        /// <summary>
        /// m_isAnonymous and m_lastRaiseUncalled follow the same null-test rule on their own
        /// fields.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_isAnonymous() { return this.iJu9Sp8UKJJ != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_lastRaiseUncalled() { return this.Qam9SZASFo6 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_logicalWinner() { return this.xrH9YlVsBh6 != null; }
        /// <summary>
        /// The rnd_f, rnd_p, rnd_r and rnd_t groups below repeat the pattern per group. Every
        /// member has exactly one method, and every method reads exactly one field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_f_first() { return this.JLF9YQdUkU6 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_f_has_pos() { return this.lRC9YxMTRuk != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_p_face_limpers() { return this.AfF9Y79EAa3 != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_p_first() { return this.dtQ9YG7abgi != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_p_folded_to() { return this.ShI9YKVTCIP != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_p_has_pos() { return this.lHv9YB6ISpn != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_p_limp() { return this.mUx9YdQdfuK != null; }
        /// <summary>
        /// The r-group donk members, donk, donk_opp and facing_donk, are tested independently, so
        /// any mix of them may be present.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_donk() { return this.c7k9Siwc6dA != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_donk_opp() { return this.dND9SvjeDGc != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_facing_donk() { return this.L8s9S5dlKlx != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_first() { return this.b0Z9SkTL2t9 != null; }
        /// <summary>
        /// The float members, plain, btr, opp and req, exist for both the r and t groups, and each
        /// is gated by its own field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_float() { return this.vQg9S6OwGRY != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_float_btr() { return this.MS29SJoc0ZG != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_float_opp() { return this.WNp9ScQaT5T != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_float_req() { return this.a8D9SFktXLy != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_r_has_pos() { return this.S9v9SR6cjdS != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_donk() { return this.KHB9S83HjqH != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_donk_opp() { return this.T8p9YzN23eR != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_facing_donk() { return this.JJr9S9Jq9hi != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_first() { return this.dBb9YmnWEwO != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_float() { return this.LJj9YHZnfSy != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_float_btr() { return this.e0m9Ysg0bbx != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_float_opp() { return this.BtX9YORMgJq != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_float_req() { return this.pRk9YyuuAVN != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_rnd_t_has_pos() { return this.ac29YhDpEpQ != null; }
        /// <summary>
        /// m_sawShowdown and m_showed are checked separately, so one may be written without the
        /// other.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_sawShowdown() { return this.YTM9Yp89VrS != null; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_showed() { return this.LAA9YeqnUp9 != null; }
        /// <summary>
        /// m_val_equity is omitted whenever n409YVRNSVl is null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_val_equity() { return this.n409YVRNSVl != null; }
        /// <summary>
        /// This is the last presence check: m_vsAllin is written only while Ksi9SetuIIv is
        /// non-null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ShouldSerializem_vsAllin() { return this.Ksi9SetuIIv != null; }
        }

        [global::ProtoBuf.ProtoContract()]
        public partial class round_info : global::ProtoBuf.IExtensible
        {
		/// <summary>
		/// The IExtensible contract asks the class for an extension object, where data the contract
		/// does not declare can be kept. This field is a slot of that type.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// These are the backing fields for the round_info properties. As bool, long and int fields
		/// they start at false or zero, and because every property below is IsRequired, a new
		/// round_info serializes those zeros rather than skipping them.
		/// </summary>
		private bool _m_3bet;
		private bool _m_3bet_opp;
		private bool _m_4bet;
		private bool _m_4bet_opp;
		private bool _m_5bet;
		private bool _m_5bet_opp;
		/// <summary>
		/// _m_action starts at the zero value of e_action until it is assigned.
		/// </summary>
		private e_action _m_action;
		private bool _m_allin_required;
		/// <summary>
		/// Amounts are kept as long. No code here scales, bounds or checks them, so negative values
		/// pass through unchanged.
		/// </summary>
		private long _m_amt_bet;
		private long _m_amt_bet_to;
		private long _m_amt_bet_to_ttl;
		private long _m_amt_bet_ttl;
		private long _m_amt_call;
		private long _m_amt_pot;
		/// <summary>
		/// _m_callers and _m_limpers are counts stored as int, and no range is enforced on them
		/// here.
		/// </summary>
		private int _m_callers;
		/// <summary>
		/// The facing flags are independent bools. Nothing here stops, for example, _m_facing_2bet
		/// and _m_facing_4bet from both being true.
		/// </summary>
		private bool _m_facing_2bet;
		private bool _m_facing_2bet_pc;
		private bool _m_facing_2bet_total_pc;
		private bool _m_facing_2bet_trm_pc;
		private bool _m_facing_4bet;
		private bool _m_facing_4bet_pc;
		private bool _m_facing_bet;
		private bool _m_facing_bet_pc;
		private bool _m_facing_bet_total_pc;
		private bool _m_facing_bet_trm_pc;
		private bool _m_facing_donk;
		private bool _m_facing_donk_pc;
		private bool _m_facing_donk_total_pc;
		private bool _m_facing_donk_trm_pc;
		private bool _m_first;
		private bool _m_first_pc;
		private bool _m_first_total_pc;
		private bool _m_first_trm_pc;
		private bool _m_has_pos;
		private bool _m_has_pos_pc;
		private int _m_limpers;
		private bool _m_position_ip;

        /// <summary>
        /// Tag 19 is the field number on the wire, and IsRequired makes protobuf-net write it even
        /// when it is false. Readers identify the field by its tag, not by the property name or its
        /// position in the class, so a tag must not be changed or reused once data exists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = true)]
        public bool m_3bet
        {
            // NoInlining makes the JIT keep each accessor as a real call, so even these one-line
            // reads and writes are never folded into their callers.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_3bet; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_3bet = value; }
        }

        /// <summary>
        /// Tags 19 to 24 run in sequence over the 3bet, 4bet and 5bet flags and their _opp
        /// partners.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true)]
        public bool m_3bet_opp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_3bet_opp; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_3bet_opp = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = true)]
        public bool m_4bet
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_4bet; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_4bet = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = true)]
        public bool m_4bet_opp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_4bet_opp; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_4bet_opp = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = true)]
        public bool m_5bet
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_5bet; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_5bet = value; }
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = true)]
        public bool m_5bet_opp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_5bet_opp; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_5bet_opp = value; }
        }

        /// <summary>
        /// Tag 37 is the highest tag shown. Tags need not be dense, so gaps between numbers are
        /// allowed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, IsRequired = true)]
        public e_action m_action
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_action; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_action = value; }
        }

        /// <summary>
        /// m_allin_required takes tag 14, well apart from its neighbours in the class. Tag order
        /// and declaration order are unrelated throughout round_info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public bool m_allin_required
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_allin_required; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_allin_required = value; }
        }

        /// <summary>
        /// m_amt_bet and m_amt_bet_ttl take tags 26 and 27, while m_amt_bet_to and m_amt_bet_to_ttl
        /// below take 2 and 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = true)]
        public long m_amt_bet
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_amt_bet; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_amt_bet = value; }
        }

        /// <summary>
        /// m_amt_bet_to is written under tag 2 as a long, so values larger than int's range are
        /// carried intact.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long m_amt_bet_to
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_amt_bet_to; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_amt_bet_to = value; }
        }

        /// <summary>
        /// With IsRequired, a zero total is still encoded, costing one tag byte and one value byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long m_amt_bet_to_ttl
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_amt_bet_to_ttl; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_amt_bet_to_ttl = value; }
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = true)]
        public long m_amt_bet_ttl
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_amt_bet_ttl; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_amt_bet_ttl = value; }
        }

        /// <summary>
        /// m_amt_call uses tag 29. Like the other amounts, this setter stores the value without
        /// checking it against the pot or the bet.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = true)]
        public long m_amt_call
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_amt_call; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_amt_call = value; }
        }

        /// <summary>
        /// Tag 1 goes to m_amt_pot even though it is declared late in the class. protobuf-net
        /// orders members by tag, so this one is written first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long m_amt_pot
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_amt_pot; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_amt_pot = value; }
        }

        /// <summary>
        /// m_callers is an int written as a varint. A value of 3 takes one byte, while a negative
        /// value would take ten bytes, because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35, IsRequired = true)]
        public int m_callers
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_callers; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_callers = value; }
        }

        /// <summary>
        /// m_facing_2bet has tag 7 while its _pc partner below has tag 6, which is the reverse of
        /// their declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public bool m_facing_2bet
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_facing_2bet; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_facing_2bet = value; }
        }

        /// <summary>
        /// m_facing_2bet_pc is the last property shown. Like the others, it is written on every
        /// serialize because it is IsRequired.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public bool m_facing_2bet_pc
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._m_facing_2bet_pc; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._m_facing_2bet_pc = value; }
        }
        }

    }
}
