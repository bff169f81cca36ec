namespace SelvoLio.DH2
{
    using ProtoBuf;

    /// <summary>
    /// What the player did on one postflop street: the action letters, the amounts in cents and
    /// the situations faced.
    /// </summary>
    [ProtoContract]
    public class DHPlayerHandPostflopInfo
    {
        [ProtoMember(1)]
        public string Actions { get; set; }
        [ProtoMember(2)]
        public long BetAmountInCents { get; set; }
        [ProtoMember(3)]
        public long CallAmountInCents { get; set; }
        [ProtoMember(4)]
        public long RaiseAmountInCents { get; set; }
        [ProtoMember(5)]
        public EnumCBetSituation CBetSituation { get; set; }
        [ProtoMember(6)]
        public EnumPostFlopSituation Situation { get; set; }
        [ProtoMember(7)]
        public EnumPostFlopThreeBetSituation ThreeBetPlusSituation { get; set; }
        [ProtoMember(8)]
        public string ActionOnThreeBetPlus { get; set; }

        public DHPlayerHandPostflopInfo Clone()
        {
            return (DHPlayerHandPostflopInfo)MemberwiseClone();
        }
    }
}
