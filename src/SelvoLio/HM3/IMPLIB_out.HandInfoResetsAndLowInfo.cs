/*
 * Part of a protobuf-net message model for hand records, covering the nested hand_info, low_info
 * and player_info contracts inside IMPLIB_out. hand_info keeps optional scalars in nullable
 * backing fields and optional byte arrays as references that are null when absent. Its scalar
 * getters turn an unset value into the default, each ResetX clears the backing field, and each
 * ShouldSerializeX reports whether it is set, which protobuf-net consults so that cleared members
 * are left out of the output. low_info instead marks all eight members required, so they are
 * written even when false or zero. Each class keeps an extension object through IExtensible so
 * that fields the contract does not know survive a read and write cycle.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public partial class IMPLIB_out : IExtensible
    {
        public partial class hand_info :
          IExtensible
        {
            /// <summary>
            /// Null means there is no value for tag 45. ShouldSerializem_winningHand2 tests only
            /// for null, so a zero-length array that is not null still counts as set.
            /// </summary>
            private byte[] _m_winningHand2;
            /// <summary>
            /// Nullable so that "never set" can be told apart from an explicit 0. The getter hides
            /// the difference, but ShouldSerializem_winningHandLow and Resetm_winningHandLow read
            /// and clear this field directly.
            /// </summary>
            private int? _m_winningHandLow;
            private int? _m_winningHandLow2;
            /// <summary>
            /// Stays null until Extensible.GetExtensionObject is asked to create it. It then holds
            /// fields found on the wire that this contract does not map.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Tag 45 is this member's identity on the wire. Renumbering it would make stored
            /// messages land in another member or be kept as unknown data.
            /// </summary>
            [ProtoMember(45)]
            public byte[] m_winningHand2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Returns the stored reference itself, so a caller that changes the array's
                    // bytes changes this message.
                    return this._m_winningHand2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Stores the caller's array reference without copying it. Assigning null has
                    // the same effect as Resetm_winningHand2.
                    this._m_winningHand2 = value;
                }
            }

            [ProtoMember(44)]
            public int m_winningHandLow
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Worked case: after construction or Resetm_winningHandLow, this returns 0 and
                    // ShouldSerializem_winningHandLow is false. After assigning 0 it still returns
                    // 0, but the ShouldSerialize method is true, so the zero is written.
                    return this._m_winningHandLow.GetValueOrDefault();
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Any assignment, including 0, marks the member as present for serialization.
                    this._m_winningHandLow = new int?(value);
                }
            }

            /// <summary>
            /// Same nullable pattern as m_winningHandLow, under tag 46 and backed by
            /// _m_winningHandLow2.
            /// </summary>
            [ProtoMember(46)]
            public int m_winningHandLow2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this._m_winningHandLow2.GetValueOrDefault();
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Assigning here always makes ShouldSerializem_winningHandLow2 true. Only
                    // Resetm_winningHandLow2 clears it again.
                    this._m_winningHandLow2 = new int?(value);
                }
            }

            /// <summary>
            /// Starts every repeated member as an empty list rather than null. Code that reads a
            /// hand with no actors, aggressors or players can then iterate without null checks, and
            /// deserialization has an existing list to add items into.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public hand_info()
            {
                this.m_actors_p = new List<byte[]>();
                this.m_actors_f = new List<byte[]>();
                this.m_actors_t = new List<byte[]>();
                this.m_actors_r = new List<byte[]>();
                this.m_aggressors_p = new List<byte[]>();
                this.m_aggressors_f = new List<byte[]>();
                this.m_aggressors_t = new List<byte[]>();
                this.m_aggressors_r = new List<byte[]>();
                this.m_players = new List<IMPLIB_out.player_info>();
                this.m_playersSitOut = new List<IMPLIB_out.player_info>();
            }

            /// <summary>
            /// Explicit interface implementation, reachable only through an IExtensible reference,
            /// which is how protobuf-net reaches it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Passing the field by ref lets the helper create and store a new extension when
                // createIfMissing is true and none exists yet. With false it returns the current
                // value, which may be null.
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }

            /// <summary>
            /// Setting an empty nullable makes ShouldSerializem_amt_ante return false, so the ante
            /// is left out of the next write.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_amt_ante()
            {
                this._m_amt_ante = new long?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_amt_starting_pot()
            {
                this._m_amt_starting_pot = new long?();
            }

            /// <summary>
            /// For a nullable bool, resetting differs from assigning false. False is still a
            /// present value that gets written, while a reset makes ShouldSerializem_betting_capped
            /// return false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_betting_capped()
            {
                this._m_betting_capped = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_cap()
            {
                this._m_cap = new int?();
            }

            /// <summary>
            /// Byte-array members are reset to null rather than to an empty array, because their
            /// ShouldSerialize methods test only for null. An empty array would still be written.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card1()
            {
                this._m_card1 = (byte[])null;
            }

            /// <summary>
            /// The b2 card fields have their own resets, separate from card1 to card5. Clearing one
            /// of them leaves its counterpart unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card1b2()
            {
                this._m_card1b2 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card2()
            {
                this._m_card2 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card2b2()
            {
                this._m_card2b2 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card3()
            {
                this._m_card3 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card3b2()
            {
                this._m_card3b2 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card4()
            {
                this._m_card4 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card4b2()
            {
                this._m_card4b2 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card5()
            {
                this._m_card5 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_card5b2()
            {
                this._m_card5b2 = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_fast()
            {
                this._m_fast = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_final_hand()
            {
                this._m_final_hand = new bool?();
            }

            /// <summary>
            /// Like the card members, the game type is a byte array, so its reset stores null and
            /// ShouldSerializem_game_type then returns false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_game_type()
            {
                this._m_game_type = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_hasAllin()
            {
                this._m_hasAllin = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_ignoreInHud()
            {
                this._m_ignoreInHud = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_ignoreSeatInSession()
            {
                this._m_ignoreSeatInSession = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_includesUncalled()
            {
                this._m_includesUncalled = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_lastStreet()
            {
                this._m_lastStreet = new int?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_limit_type()
            {
                this._m_limit_type = new int?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_max_seats_limit()
            {
                this._m_max_seats_limit = new int?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_observed()
            {
                this._m_observed = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_pfr()
            {
                this._m_pfr = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_seats()
            {
                this._m_seats = new int?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_shouldImport()
            {
                this._m_shouldImport = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_six_plus()
            {
                this._m_six_plus = new bool?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_tourneyBuyin()
            {
                this._m_tourneyBuyin = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_tourneyNo()
            {
                this._m_tourneyNo = (byte[])null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_winningHand()
            {
                this._m_winningHand = (byte[])null;
            }

            /// <summary>
            /// Clears tag 45 only. m_winningHand, m_winningHandLow and m_winningHandLow2 each need
            /// their own reset call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_winningHand2()
            {
                this._m_winningHand2 = (byte[])null;
            }

            /// <summary>
            /// Afterwards m_winningHandLow reads 0, exactly as if 0 had been assigned. Only
            /// ShouldSerializem_winningHandLow tells the two states apart.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_winningHandLow()
            {
                this._m_winningHandLow = new int?();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Resetm_winningHandLow2()
            {
                this._m_winningHandLow2 = new int?();
            }

            /// <summary>
            /// Every ShouldSerialize method below follows one rule. A nullable scalar counts as
            /// present when HasValue is true, and a byte array counts as present when the reference
            /// is not null. They read the backing fields rather than the public getters, because
            /// the getters cannot show absence.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_amt_ante()
            {
                return this._m_amt_ante.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_amt_starting_pot()
            {
                return this._m_amt_starting_pot.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_betting_capped()
            {
                return this._m_betting_capped.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_cap()
            {
                return this._m_cap.HasValue;
            }

            /// <summary>
            /// This is a non-null test only, so a zero-length array is treated as present.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card1()
            {
                return this._m_card1 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card1b2()
            {
                return this._m_card1b2 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card2()
            {
                return this._m_card2 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card2b2()
            {
                return this._m_card2b2 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card3()
            {
                return this._m_card3 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card3b2()
            {
                return this._m_card3b2 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card4()
            {
                return this._m_card4 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card4b2()
            {
                return this._m_card4b2 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card5()
            {
                return this._m_card5 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_card5b2()
            {
                return this._m_card5b2 != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_fast()
            {
                return this._m_fast.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_final_hand()
            {
                return this._m_final_hand.HasValue;
            }

            /// <summary>
            /// True once any array, even an empty one, has been assigned to the game type, and
            /// false after Resetm_game_type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_game_type()
            {
                return this._m_game_type != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_hasAllin()
            {
                return this._m_hasAllin.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_ignoreInHud()
            {
                return this._m_ignoreInHud.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_ignoreSeatInSession()
            {
                return this._m_ignoreSeatInSession.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_includesUncalled()
            {
                return this._m_includesUncalled.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_lastStreet()
            {
                return this._m_lastStreet.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_limit_type()
            {
                return this._m_limit_type.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_max_seats_limit()
            {
                return this._m_max_seats_limit.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_observed()
            {
                return this._m_observed.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_pfr()
            {
                return this._m_pfr != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_seats()
            {
                return this._m_seats.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_shouldImport()
            {
                return this._m_shouldImport.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_six_plus()
            {
                return this._m_six_plus.HasValue;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_tourneyBuyin()
            {
                return this._m_tourneyBuyin != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_tourneyNo()
            {
                return this._m_tourneyNo != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_winningHand()
            {
                return this._m_winningHand != null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_winningHand2()
            {
                return this._m_winningHand2 != null;
            }

            /// <summary>
            /// True after any assignment to m_winningHandLow, including 0. False after
            /// construction, since the constructor leaves the backing field null, and after
            /// Resetm_winningHandLow.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_winningHandLow()
            {
                return this._m_winningHandLow.HasValue;
            }

            /// <summary>
            /// Mirrors ShouldSerializem_winningHandLow for tag 46.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool ShouldSerializem_winningHandLow2()
            {
                return this._m_winningHandLow2.HasValue;
            }
        }

        /// <summary>
        /// Every member is required, so protobuf-net writes all of them on each serialization, even
        /// when a value is false or 0. Unlike hand_info, no ShouldSerialize or Reset methods exist
        /// to suppress a member.
        /// </summary>
        [ProtoContract]
        public class low_info :
          IExtensible
        {
            /// <summary>
            /// Backing store for unmapped fields. It is filled lazily through GetExtensionObject.
            /// </summary>
            private IExtension extensionObject;
            /// <summary>
            /// The value fields are plain, not nullable, so an unassigned member reads false or 0.
            /// That same value is serialized, and absent is indistinguishable from default.
            /// </summary>
            private bool draw;
            private int drawCode;
            private int drawStrength;
            private bool hand;
            private int handCode;
            private int handStrength;
            private int holeRank1;
            private int holeRank2;

            /// <summary>
            /// Tags put the hand group first (1 to 5: m_hand, m_handStrength, m_handCode,
            /// m_holeRank1, m_holeRank2) and the draw group after (6 to 8: m_draw, m_drawStrength,
            /// m_drawCode), not in declaration order. The tag number, not the position, is what
            /// must stay stable.
            /// </summary>
            [ProtoMember(6, IsRequired = true)]
            public bool m_draw
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.draw;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.draw = value;
                }
            }

            /// <summary>
            /// Tag 8 while m_drawStrength is tag 7. Swapping these two numbers would exchange the
            /// values read from existing data.
            /// </summary>
            [ProtoMember(8, IsRequired = true)]
            public int m_drawCode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.drawCode;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.drawCode = value;
                }
            }

            [ProtoMember(7, IsRequired = true)]
            public int m_drawStrength
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.drawStrength;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.drawStrength = value;
                }
            }

            /// <summary>
            /// Tag 1, the lowest tag in this contract. It is written as true or false on every
            /// message.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public bool m_hand
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.hand;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.hand = value;
                }
            }

            [ProtoMember(3, IsRequired = true)]
            public int m_handCode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.handCode;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.handCode = value;
                }
            }

            [ProtoMember(2, IsRequired = true)]
            public int m_handStrength
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.handStrength;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.handStrength = value;
                }
            }

            /// <summary>
            /// m_holeRank1 and m_holeRank2 are independent tags 4 and 5, and nothing here enforces
            /// any ordering between their values.
            /// </summary>
            [ProtoMember(4, IsRequired = true)]
            public int m_holeRank1
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.holeRank1;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.holeRank1 = value;
                }
            }

            [ProtoMember(5, IsRequired = true)]
            public int m_holeRank2
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.holeRank2;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.holeRank2 = value;
                }
            }

            /// <summary>
            /// Leaves every field at false or 0. Because all members are required, a freshly built
            /// low_info serializes as eight explicit default values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public low_info()
            {
            }

            /// <summary>
            /// Same lazy extension lookup as in hand_info, here working on this class's own
            /// extensionObject field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

        [ProtoContract]
        public partial class player_info :
          IExtensible
        {
            private IExtension Jcx9YcRfDmY;
            private byte[] f4y9Y627UU2;
            private byte[] GoG9Yvobe1i;
            private byte[] iig9YiyFEVd;
            private byte[] wuE9Y5goVmT;
            private bool? I6p9YZLZn00;
            private bool? LAA9YeqnUp9;
            private bool? YTM9Yp89VrS;
            private bool? Rqh9YUYBen2;
            private bool? xrH9YlVsBh6;
            private long? USO9YXvRnFp;
            private long? qaT9YgZA7HM;
            /// <summary>
            /// Backing field for m_amt_after (tag 15). It stays null until that property is
            /// assigned.
            /// </summary>
            private long? QGc9YbOLaMD;
            private long? uiu9YEW03gr;
            private double? zBf9YtW7teP;
            private double? n409YVRNSVl;
            private long? FTG9YIGlQH9;
            private long? euN9YwXeEHP;
            private IMPLIB_out.player_info.e_blind_type? eh29YfFWYiD;
            private bool? I8K9Y2rbXsk;
            private bool? QBs9YTRA2Bs;
            private bool? PBA9Y3nbfVc;
            private bool? bq39YPrV3QL;
            private long? dPf9Y1S6138;
            private long? D0L9YYrqZps;
            private long? e7C9YS3GPkG;
            private long? qbZ9YrRlJoV;
            private long? tYl9YMKDlBW;
            private long? xSg9Yap7pKr;
            private long? Yi39YWRsipf;
            private long? dG39YoZ9k5E;
            private long? Uaq9Yua9nyU;
            private long? QGs9YnBarE7;
            private long? fMX9YDaYc8J;
            private long? GOb9YAVOaXI;
            private long? mfo9YCQjWP3;
            private byte[] dNd9YLR8Mcm;
            private int? Jsa9YNsgfQJ;
            private int? zJf9Y42u2d9;
            private byte[] rSl9Y0ty4Ex;
            private int? VHA9YjOAaAx;
            private int? RoR9YqVxpFV;
            private bool? dtQ9YG7abgi;
            private bool? lHv9YB6ISpn;
            private bool? mUx9YdQdfuK;
            private bool? ShI9YKVTCIP;
            private int? AfF9Y79EAa3;
            private bool? JLF9YQdUkU6;
            private bool? lRC9YxMTRuk;
            private bool? dBb9YmnWEwO;
            private bool? ac29YhDpEpQ;
            private bool? pRk9YyuuAVN;
            private int? e0m9Ysg0bbx;
            private bool? BtX9YORMgJq;
            private bool? LJj9YHZnfSy;
            private bool? T8p9YzN23eR;
            private bool? KHB9S83HjqH;
            private bool? JJr9S9Jq9hi;
            private bool? b0Z9SkTL2t9;
            private bool? S9v9SR6cjdS;
            private bool? a8D9SFktXLy;
            private int? MS29SJoc0ZG;
            private bool? WNp9ScQaT5T;
            private bool? vQg9S6OwGRY;
            private bool? dND9SvjeDGc;
            private bool? c7k9Siwc6dA;
            private bool? L8s9S5dlKlx;
            private long? Qam9SZASFo6;
            private bool? Ksi9SetuIIv;
            private bool? iJu9Sp8UKJJ;
            private long? xra9SU10ZLC;
            private long? hnp9SlYjpFF;
            private IMPLIB_out.hand_analysis Xjv9SXKAieO;
            private IMPLIB_out.hand_analysis n9O9SgOHZUF;
            private byte[] J839Sb6CI7y;
            private int nFr9SElDWoT;
            private List<IMPLIB_out.round_info> uKX9StvsHf2;
            private List<IMPLIB_out.round_info> mq79SVWtImt;
            private List<IMPLIB_out.round_info> UtG9SIDU5y6;
            private List<IMPLIB_out.round_info> TJQ9SwpsM7X;
            private int CiD9Sfbe07O;
            private List<IMPLIB_out.special_bounty_info> lfo9S2fL7Kc;

            /// <summary>
            /// Unlike the low_info members, this one is optional: the backing field is nullable and
            /// the getter turns null into 0.
            /// </summary>
            [ProtoMember(15)]
            public long m_amt_after
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Example: a player_info whose tag 15 was never set returns 0 here, the same
                    // as an amount explicitly stored as 0.
                    return this.QGc9YbOLaMD.GetValueOrDefault();
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Storing a value wraps it in a nullable with HasValue true, so even an
                    // assigned 0 is held as present rather than unset.
                    this.QGc9YbOLaMD = new long?(value);
                }
            }
        }
    }
}
