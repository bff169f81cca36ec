/*
 * Defines the hand_info message nested in IMPLIB_out as a protobuf-net contract in which each
 * property wraps a private backing field and carries a numbered wire tag. protobuf-net reads the
 * ProtoMember attributes to turn an instance into protobuf bytes and back, so the tag numbers fix
 * the wire layout, not the property names or declaration order. Text-like values travel as raw
 * byte arrays, amounts as 64-bit integers, and two lists hold nested player_info messages.
 * Optional scalar members keep a nullable backing field but expose a non-nullable property that
 * falls back to zero or false.
 */
namespace SelvoLio.HM3
{
  using System.Collections.Generic;
  using ProtoBuf;

  public partial class IMPLIB_out : IExtensible
  {
    public partial class hand_info : IExtensible
    {
      /// <summary>
      /// Tags 1 and 2 are optional byte arrays with no Name or DataFormat, so protobuf-net uses the
      /// property name and writes the bytes length-prefixed; the field starts null and nothing here
      /// fills it.
      /// </summary>
      private byte[] _m_tourneyNo;
      [ProtoMember(1)]
      public byte[] m_tourneyNo
      {
        get { return this._m_tourneyNo; }
        set { this._m_tourneyNo = value; }
      }

      private byte[] _m_tourneyBuyin;
      [ProtoMember(2)]
      public byte[] m_tourneyBuyin
      {
        get { return this._m_tourneyBuyin; }
        set { this._m_tourneyBuyin = value; }
      }

      /// <summary>
      /// Tag 4 follows tag 2 because tag 3 is declared further down on m_idSite; protobuf-net
      /// matches members by number, so reordering declarations leaves the encoding unchanged, while
      /// renumbering a tag makes previously written data map to the wrong member.
      /// </summary>
      private byte[] _m_game_type;
      [ProtoMember(4)]
      public byte[] m_game_type
      {
        get { return this._m_game_type; }
        set { this._m_game_type = value; }
      }

      /// <summary>
      /// IsRequired = true tells protobuf-net to write the value even when it equals the type's
      /// default; tags 5 to 10 are required byte-array members.
      /// </summary>
      private byte[] _m_hand_no;
      [ProtoMember(5, IsRequired = true)]
      public byte[] m_hand_no
      {
        get { return this._m_hand_no; }
        set { this._m_hand_no = value; }
      }

      private byte[] _m_played;
      [ProtoMember(6, IsRequired = true)]
      public byte[] m_played
      {
        get { return this._m_played; }
        set { this._m_played = value; }
      }

      private byte[] _m_table;
      [ProtoMember(7, IsRequired = true)]
      public byte[] m_table
      {
        get { return this._m_table; }
        set { this._m_table = value; }
      }

      private byte[] _m_table_type;
      [ProtoMember(8, IsRequired = true)]
      public byte[] m_table_type
      {
        get { return this._m_table_type; }
        set { this._m_table_type = value; }
      }

      private byte[] _m_limit;
      [ProtoMember(9, IsRequired = true)]
      public byte[] m_limit
      {
        get { return this._m_limit; }
        set { this._m_limit = value; }
      }

      private byte[] _m_limitActl;
      [ProtoMember(10, IsRequired = true)]
      public byte[] m_limitActl
      {
        get { return this._m_limitActl; }
        set { this._m_limitActl = value; }
      }

      /// <summary>
      /// TwosComplement writes the int as a plain varint, so small non-negative values take one or
      /// two bytes while a negative one takes ten: 1 becomes a single byte, -1 ten bytes. The Name
      /// argument repeats the property name and changes nothing.
      /// </summary>
      private int _m_idSite;
      [ProtoMember(3, IsRequired = true, Name=@"m_idSite", DataFormat = DataFormat.TwosComplement)]
      public int m_idSite
      {
        get { return this._m_idSite; }
        set { this._m_idSite = value; }
      }

      /// <summary>
      /// Amount members, here and later for ante and starting pot, are long rather than int, so
      /// values above 2,147,483,647 fit; the code states no unit for them.
      /// </summary>
      private long _m_amt_jackpot;
      [ProtoMember(16, IsRequired = true, Name=@"m_amt_jackpot", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_jackpot
      {
        get { return this._m_amt_jackpot; }
        set { this._m_amt_jackpot = value; }
      }

      private long _m_amt_pot;
      [ProtoMember(14, IsRequired = true, Name=@"m_amt_pot", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_pot
      {
        get { return this._m_amt_pot; }
        set { this._m_amt_pot = value; }
      }

      /// <summary>
      /// The four m_amt_pot_ suffix members use tags 20 to 23 in the order p, f, t, r, which
      /// differs from their declaration order; only the numbers matter to the encoding.
      /// </summary>
      private long _m_amt_pot_f;
      [ProtoMember(21, IsRequired = true, Name=@"m_amt_pot_f", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_pot_f
      {
        get { return this._m_amt_pot_f; }
        set { this._m_amt_pot_f = value; }
      }

      private long _m_amt_pot_p;
      [ProtoMember(20, IsRequired = true, Name=@"m_amt_pot_p", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_pot_p
      {
        get { return this._m_amt_pot_p; }
        set { this._m_amt_pot_p = value; }
      }

      private long _m_amt_pot_r;
      [ProtoMember(23, IsRequired = true, Name=@"m_amt_pot_r", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_pot_r
      {
        get { return this._m_amt_pot_r; }
        set { this._m_amt_pot_r = value; }
      }

      private long _m_amt_pot_t;
      [ProtoMember(22, IsRequired = true, Name=@"m_amt_pot_t", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_pot_t
      {
        get { return this._m_amt_pot_t; }
        set { this._m_amt_pot_t = value; }
      }

      /// <summary>
      /// m_amt_rake, m_amt_bb and m_amt_sb on tags 15, 17 and 18 are required, so a zero rake or
      /// blind is still written rather than left out.
      /// </summary>
      private long _m_amt_rake;
      [ProtoMember(15, IsRequired = true, Name=@"m_amt_rake", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_rake
      {
        get { return this._m_amt_rake; }
        set { this._m_amt_rake = value; }
      }

      private long _m_amt_bb;
      [ProtoMember(17, IsRequired = true, Name=@"m_amt_bb", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_bb
      {
        get { return this._m_amt_bb; }
        set { this._m_amt_bb = value; }
      }

      private long _m_amt_sb;
      [ProtoMember(18, IsRequired = true, Name=@"m_amt_sb", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_sb
      {
        get { return this._m_amt_sb; }
        set { this._m_amt_sb = value; }
      }

      /// <summary>
      /// A required bool with DataFormat.Default is a one-byte varint holding 0 or 1; because it is
      /// required, false is written too.
      /// </summary>
      private bool _m_blind_ds_inplay;
      [ProtoMember(19, IsRequired = true, Name=@"m_blind_ds_inplay", DataFormat = DataFormat.Default)]
      public bool m_blind_ds_inplay
      {
        get { return this._m_blind_ds_inplay; }
        set { this._m_blind_ds_inplay = value; }
      }

      /// <summary>
      /// Currency name and symbol are raw bytes, so any text encoding is decided by the code that
      /// fills and reads them, not by this class.
      /// </summary>
      private byte[] _m_currency;
      [ProtoMember(11, IsRequired = true, Name=@"m_currency", DataFormat = DataFormat.Default)]
      public byte[] m_currency
      {
        get { return this._m_currency; }
        set { this._m_currency = value; }
      }

      private byte[] _m_currencySymbol;
      [ProtoMember(12, IsRequired = true, Name=@"m_currencySymbol", DataFormat = DataFormat.Default)]
      public byte[] m_currencySymbol
      {
        get { return this._m_currencySymbol; }
        set { this._m_currencySymbol = value; }
      }

      /// <summary>
      /// m_dealer is a required int with no range check, so any number, negative included, is
      /// stored as given.
      /// </summary>
      private int _m_dealer;
      [ProtoMember(13, IsRequired = true, Name=@"m_dealer", DataFormat = DataFormat.TwosComplement)]
      public int m_dealer
      {
        get { return this._m_dealer; }
        set { this._m_dealer = value; }
      }

      /// <summary>
      /// Tags 32 to 36 hold five optional byte arrays with no initial value; an unset card stays
      /// null, so readers must check for null before use.
      /// </summary>
      private byte[] _m_card1;
      [ProtoMember(32, Name=@"m_card1", DataFormat = DataFormat.Default)]
      public byte[] m_card1
      {
        get { return this._m_card1; }
        set { this._m_card1 = value; }
      }

      private byte[] _m_card2;
      [ProtoMember(33, Name=@"m_card2", DataFormat = DataFormat.Default)]
      public byte[] m_card2
      {
        get { return this._m_card2; }
        set { this._m_card2 = value; }
      }

      private byte[] _m_card3;
      [ProtoMember(34, Name=@"m_card3", DataFormat = DataFormat.Default)]
      public byte[] m_card3
      {
        get { return this._m_card3; }
        set { this._m_card3 = value; }
      }

      private byte[] _m_card4;
      [ProtoMember(35, Name=@"m_card4", DataFormat = DataFormat.Default)]
      public byte[] m_card4
      {
        get { return this._m_card4; }
        set { this._m_card4 = value; }
      }

      private byte[] _m_card5;
      [ProtoMember(36, Name=@"m_card5", DataFormat = DataFormat.Default)]
      public byte[] m_card5
      {
        get { return this._m_card5; }
        set { this._m_card5 = value; }
      }

      /// <summary>
      /// A second run of five optional byte arrays on tags 37 to 41 has the same shape as m_card1
      /// to m_card5, but the members are separate and nothing here keeps the two sets in step.
      /// </summary>
      private byte[] _m_card1b2;
      [ProtoMember(37, Name=@"m_card1b2", DataFormat = DataFormat.Default)]
      public byte[] m_card1b2
      {
        get { return this._m_card1b2; }
        set { this._m_card1b2 = value; }
      }

      private byte[] _m_card2b2;
      [ProtoMember(38, Name=@"m_card2b2", DataFormat = DataFormat.Default)]
      public byte[] m_card2b2
      {
        get { return this._m_card2b2; }
        set { this._m_card2b2 = value; }
      }

      private byte[] _m_card3b2;
      [ProtoMember(39, Name=@"m_card3b2", DataFormat = DataFormat.Default)]
      public byte[] m_card3b2
      {
        get { return this._m_card3b2; }
        set { this._m_card3b2 = value; }
      }

      private byte[] _m_card4b2;
      [ProtoMember(40, Name=@"m_card4b2", DataFormat = DataFormat.Default)]
      public byte[] m_card4b2
      {
        get { return this._m_card4b2; }
        set { this._m_card4b2 = value; }
      }

      private byte[] _m_card5b2;
      [ProtoMember(41, Name=@"m_card5b2", DataFormat = DataFormat.Default)]
      public byte[] m_card5b2
      {
        get { return this._m_card5b2; }
        set { this._m_card5b2 = value; }
      }

      /// <summary>
      /// First optional scalar: the backing field is int? so it can be unset, while the public
      /// property is a plain int.
      /// </summary>
      private int? _m_lastStreet;
      [ProtoMember(42, Name=@"m_lastStreet", DataFormat = DataFormat.TwosComplement)]
      public int m_lastStreet
      {
        // Returns 0 both when the field was never assigned and when it was assigned 0, so callers
        // can't tell the two apart through the property; the setter always stores a value, so the
        // field is non-null from then on.
        get { return this._m_lastStreet ?? default(int); }
        set { this._m_lastStreet = value; }
      }

      private byte[] _m_winningHand;
      [ProtoMember(43, Name=@"m_winningHand", DataFormat = DataFormat.Default)]
      public byte[] m_winningHand
      {
        get { return this._m_winningHand; }
        set { this._m_winningHand = value; }
      }

      private byte[] _m_pfr;
      [ProtoMember(47, Name=@"m_pfr", DataFormat = DataFormat.Default)]
      public byte[] m_pfr
      {
        get { return this._m_pfr; }
        set { this._m_pfr = value; }
      }

      /// <summary>
      /// Same nullable pattern as m_lastStreet: m_seats reads 0 until assigned.
      /// </summary>
      private int? _m_seats;
      [ProtoMember(48, Name=@"m_seats", DataFormat = DataFormat.TwosComplement)]
      public int m_seats
      {
        get { return this._m_seats ?? default(int); }
        set { this._m_seats = value; }
      }

      /// <summary>
      /// Optional bools from here on follow the bool? pattern and read false when never set, so an
      /// absent flag and an explicit false look the same to callers.
      /// </summary>
      private bool? _m_observed;
      [ProtoMember(49, Name=@"m_observed", DataFormat = DataFormat.Default)]
      public bool m_observed
      {
        get { return this._m_observed ?? default(bool); }
        set { this._m_observed = value; }
      }

      private bool? _m_hasAllin;
      [ProtoMember(50, Name=@"m_hasAllin", DataFormat = DataFormat.Default)]
      public bool m_hasAllin
      {
        get { return this._m_hasAllin ?? default(bool); }
        set { this._m_hasAllin = value; }
      }

      /// <summary>
      /// m_history and m_historyXml are required byte arrays; the class carries their bytes without
      /// checking content or format.
      /// </summary>
      private byte[] _m_history;
      [ProtoMember(51, IsRequired = true, Name=@"m_history", DataFormat = DataFormat.Default)]
      public byte[] m_history
      {
        get { return this._m_history; }
        set { this._m_history = value; }
      }

      private byte[] _m_historyXml;
      [ProtoMember(52, IsRequired = true, Name=@"m_historyXml", DataFormat = DataFormat.Default)]
      public byte[] m_historyXml
      {
        get { return this._m_historyXml; }
        set { this._m_historyXml = value; }
      }

      /// <summary>
      /// Repeated field 53: each player_info element is written as its own tagged, length-prefixed
      /// entry. The list starts null and the class never creates one, so callers must assign a list
      /// before adding players.
      /// </summary>
      private List<player_info> _m_players;
      [ProtoMember(53, Name=@"m_players", DataFormat = DataFormat.Default)]
      public List<player_info> m_players
      {
        get { return this._m_players; }
        set { this._m_players = value; }
      }

      /// <summary>
      /// Same layout as m_players on tag 54; the two lists are independent, and nothing here stops
      /// one player_info object from appearing in both.
      /// </summary>
      private List<player_info> _m_playersSitOut;
      [ProtoMember(54, Name=@"m_playersSitOut", DataFormat = DataFormat.Default)]
      public List<player_info> m_playersSitOut
      {
        get { return this._m_playersSitOut; }
        set { this._m_playersSitOut = value; }
      }

      private bool? _m_includesUncalled;
      [ProtoMember(55, Name=@"m_includesUncalled", DataFormat = DataFormat.Default)]
      public bool m_includesUncalled
      {
        get { return this._m_includesUncalled ?? default(bool); }
        set { this._m_includesUncalled = value; }
      }

      private bool? _m_shouldImport;
      [ProtoMember(56, Name=@"m_shouldImport", DataFormat = DataFormat.Default)]
      public bool m_shouldImport
      {
        get { return this._m_shouldImport ?? default(bool); }
        set { this._m_shouldImport = value; }
      }

      private bool? _m_ignoreInHud;
      [ProtoMember(57, Name=@"m_ignoreInHud", DataFormat = DataFormat.Default)]
      public bool m_ignoreInHud
      {
        get { return this._m_ignoreInHud ?? default(bool); }
        set { this._m_ignoreInHud = value; }
      }

      private bool? _m_ignoreSeatInSession;
      [ProtoMember(58, Name=@"m_ignoreSeatInSession", DataFormat = DataFormat.Default)]
      public bool m_ignoreSeatInSession
      {
        get { return this._m_ignoreSeatInSession ?? default(bool); }
        set { this._m_ignoreSeatInSession = value; }
      }

      /// <summary>
      /// Optional long on the nullable pattern; an unset ante reads 0, the same as a zero ante.
      /// </summary>
      private long? _m_amt_ante;
      [ProtoMember(59, Name=@"m_amt_ante", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_ante
      {
        get { return this._m_amt_ante ?? default(long); }
        set { this._m_amt_ante = value; }
      }

      private bool? _m_final_hand;
      [ProtoMember(60, Name=@"m_final_hand", DataFormat = DataFormat.Default)]
      public bool m_final_hand
      {
        get { return this._m_final_hand ?? default(bool); }
        set { this._m_final_hand = value; }
      }

      /// <summary>
      /// m_limit_type, m_cap and m_max_seats_limit are optional ints that read 0 when unset; no
      /// range or link to m_seats or m_limit is enforced here.
      /// </summary>
      private int? _m_limit_type;
      [ProtoMember(61, Name=@"m_limit_type", DataFormat = DataFormat.TwosComplement)]
      public int m_limit_type
      {
        get { return this._m_limit_type ?? default(int); }
        set { this._m_limit_type = value; }
      }

      private int? _m_cap;
      [ProtoMember(62, Name=@"m_cap", DataFormat = DataFormat.TwosComplement)]
      public int m_cap
      {
        get { return this._m_cap ?? default(int); }
        set { this._m_cap = value; }
      }

      private bool? _m_betting_capped;
      [ProtoMember(63, Name=@"m_betting_capped", DataFormat = DataFormat.Default)]
      public bool m_betting_capped
      {
        get { return this._m_betting_capped ?? default(bool); }
        set { this._m_betting_capped = value; }
      }

      private int? _m_max_seats_limit;
      [ProtoMember(64, Name=@"m_max_seats_limit", DataFormat = DataFormat.TwosComplement)]
      public int m_max_seats_limit
      {
        get { return this._m_max_seats_limit ?? default(int); }
        set { this._m_max_seats_limit = value; }
      }

      private bool? _m_fast;
      [ProtoMember(65, Name=@"m_fast", DataFormat = DataFormat.Default)]
      public bool m_fast
      {
        get { return this._m_fast ?? default(bool); }
        set { this._m_fast = value; }
      }

      private bool? _m_six_plus;
      [ProtoMember(66, Name=@"m_six_plus", DataFormat = DataFormat.Default)]
      public bool m_six_plus
      {
        get { return this._m_six_plus ?? default(bool); }
        set { this._m_six_plus = value; }
      }

      /// <summary>
      /// Highest tag in the class is 67; since tags 3 and 30 sit out of numeric order, a new
      /// member's number must be checked against every member, not just the last declared one.
      /// </summary>
      private long? _m_amt_starting_pot;
      [ProtoMember(67, Name=@"m_amt_starting_pot", DataFormat = DataFormat.TwosComplement)]
      public long m_amt_starting_pot
      {
        get { return this._m_amt_starting_pot ?? default(long); }
        set { this._m_amt_starting_pot = value; }
      }

      /// <summary>
      /// Tag 30 is declared last though it is numbered below the card tags; as repeated bytes, each
      /// array in the list becomes its own field-30 entry, so a null list and an empty list both
      /// produce no bytes, and the list starts null.
      /// </summary>
      private List<byte[]> _m_aggressors_t;
      [ProtoMember(30, Name=@"m_aggressors_t", DataFormat = DataFormat.Default)]
      public List<byte[]> m_aggressors_t
      {
        get { return this._m_aggressors_t; }
        set { this._m_aggressors_t = value; }
      }
    }
  }
}
