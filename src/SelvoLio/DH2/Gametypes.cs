namespace SelvoLio.DH2
{
    using ProtoBuf;

    /// <summary>
    /// A game type row of the DH2 store: blinds, ante and straddle in cents, the poker game id,
    /// the currency id, the table size and the table-type bits.
    /// </summary>
    [ProtoContract]
    public class Gametypes
    {
        [ProtoMember(1)]
        public int GametypeId { get; set; }
        [ProtoMember(2)]
        public short PokergametypeId { get; set; }
        [ProtoMember(3)]
        public long Smallblindincents { get; set; }
        [ProtoMember(4)]
        public long Bigblindincents { get; set; }
        [ProtoMember(5)]
        public long Anteincents { get; set; }
        [ProtoMember(6)]
        public long StraddleInCents { get; set; }
        [ProtoMember(7)]
        public short CurrencytypeId { get; set; }
        [ProtoMember(8)]
        public short Tablesize { get; set; }
        [ProtoMember(9)]
        public uint TableType { get; set; }
    }
}
