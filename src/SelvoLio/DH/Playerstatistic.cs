namespace SelvoLio.DH
{
    using System;
    using ProtoBuf;

    /// <summary>
    /// One player's statistic for one hand, as the DH store keeps it: a protobuf message, one per
    /// base64 line of the player's .pstat files. Counters hold 1 when the action or chance took place;
    /// the card and action strings are empty, not null, when the message leaves them out.
    /// </summary>
    [ProtoContract]
    public class Playerstatistic
    {
        [ProtoMember(1)]
        public int PlayerId { get; set; }

        [ProtoMember(2)]
        public string PlayerName { get; set; }

        [ProtoMember(3)]
        public short PokersiteId { get; set; }

        [ProtoMember(4)]
        public long GameNumber { get; set; }

        [ProtoMember(5)]
        public DateTime Time { get; set; }

        [ProtoMember(6)]
        public int Playedyearandmonth { get; set; }

        [ProtoMember(7)]
        public int GametypeId { get; set; }

        [ProtoMember(8)]
        public string GameType { get; set; }

        [ProtoMember(9)]
        public short PokergametypeId { get; set; }

        [ProtoMember(10)]
        public short CurrencyId { get; set; }

        [ProtoMember(11)]
        public uint TableType { get; set; }

        [ProtoMember(12)]
        public short MaxPlayers { get; set; }

        [ProtoMember(13)]
        public bool IsTourney { get; set; }

        [ProtoMember(14)]
        public decimal SmallBlind { get; set; }

        [ProtoMember(15)]
        public decimal BigBlind { get; set; }

        [ProtoMember(16)]
        public decimal Ante { get; set; }

        [ProtoMember(17)]
        public decimal StartingStack { get; set; }

        [ProtoMember(18)]
        public decimal NetWon { get; set; }

        [ProtoMember(19)]
        public decimal EVDiff { get; set; }

        [ProtoMember(20)]
        public decimal Equity { get; set; }

        [ProtoMember(21)]
        public string Allin { get; set; } = string.Empty;

        [ProtoMember(22)]
        public string Cards { get; set; } = string.Empty;

        [ProtoMember(23)]
        public string Board { get; set; } = string.Empty;

        [ProtoMember(24)]
        public EnumPosition Position { get; set; }

        [ProtoMember(25)]
        public EnumPosition FirstRaiserPosition { get; set; }

        [ProtoMember(26)]
        public EnumPosition ThreeBettorPosition { get; set; }

        [ProtoMember(27)]
        public EnumFacingPreflop FacingPreflop { get; set; }

        [ProtoMember(28)]
        public bool IsDealer { get; set; }

        [ProtoMember(29)]
        public bool IsSmallBlind { get; set; }

        [ProtoMember(30)]
        public bool IsBigBlind { get; set; }

        [ProtoMember(31)]
        public bool IsStraddle { get; set; }

        [ProtoMember(32)]
        public short Numberofplayers { get; set; }

        [ProtoMember(33)]
        public short NumberOfPlayersOnFlop { get; set; }

        [ProtoMember(34)]
        public string Line { get; set; } = string.Empty;

        [ProtoMember(35)]
        public string PreflopActions { get; set; } = string.Empty;

        [ProtoMember(36)]
        public string FlopActions { get; set; } = string.Empty;

        [ProtoMember(37)]
        public string TurnActions { get; set; } = string.Empty;

        [ProtoMember(38)]
        public string RiverActions { get; set; } = string.Empty;

        [ProtoMember(39)]
        public decimal FlopBetToPotRatio { get; set; }

        [ProtoMember(40)]
        public decimal TurnBetToPotRatio { get; set; }

        [ProtoMember(41)]
        public decimal RiverBetToPotRatio { get; set; }

        [ProtoMember(42)]
        public decimal RiverStackPotRatio { get; set; }

        [ProtoMember(43)]
        public int Vpiphands { get; set; }

        [ProtoMember(44)]
        public int Pfrhands { get; set; }

        [ProtoMember(45)]
        public int Couldthreebet { get; set; }

        [ProtoMember(46)]
        public int Didthreebet { get; set; }

        [ProtoMember(47)]
        public int Couldfourbet { get; set; }

        [ProtoMember(48)]
        public int Didfourbet { get; set; }

        [ProtoMember(49)]
        public int Couldsqueeze { get; set; }

        [ProtoMember(50)]
        public int Didsqueeze { get; set; }

        [ProtoMember(51)]
        public int Couldcoldcall { get; set; }

        [ProtoMember(52)]
        public int DidColdCallIp { get; set; }

        [ProtoMember(53)]
        public int DidColdCallOop { get; set; }

        [ProtoMember(54)]
        public int Facedthreebetpreflop { get; set; }

        [ProtoMember(55)]
        public int Calledthreebetpreflop { get; set; }

        [ProtoMember(56)]
        public int Raisedthreebetpreflop { get; set; }

        [ProtoMember(57)]
        public int FoldedtothreebetpreflopVirtual { get; set; }

        [ProtoMember(58)]
        public int Facedfourbetpreflop { get; set; }

        [ProtoMember(59)]
        public int Stealpossible { get; set; }

        [ProtoMember(60)]
        public int Stealmade { get; set; }

        [ProtoMember(61)]
        public int Bigblindstealfaced { get; set; }

        [ProtoMember(62)]
        public int Bigblindstealreraised { get; set; }

        [ProtoMember(63)]
        public int Bigblindstealdefended { get; set; }

        [ProtoMember(64)]
        public int Smallblindstealfaced { get; set; }

        [ProtoMember(65)]
        public int Smallblindstealreraised { get; set; }

        [ProtoMember(66)]
        public int Smallblindstealdefended { get; set; }

        [ProtoMember(67)]
        public int PreflopIP { get; set; }

        [ProtoMember(68)]
        public int PreflopOOP { get; set; }

        [ProtoMember(69)]
        public int WasFlop { get; set; }

        [ProtoMember(70)]
        public int WasTurn { get; set; }

        [ProtoMember(71)]
        public int WasRiver { get; set; }

        [ProtoMember(72)]
        public int Sawflop { get; set; }

        [ProtoMember(73)]
        public int SawTurn { get; set; }

        [ProtoMember(74)]
        public int SawRiver { get; set; }

        [ProtoMember(75)]
        public int Sawshowdown { get; set; }

        [ProtoMember(76)]
        public int Wonshowdown { get; set; }

        [ProtoMember(77)]
        public int Wonhandwhensawflop { get; set; }

        [ProtoMember(78)]
        public int Totalbets { get; set; }

        [ProtoMember(79)]
        public int Totalcalls { get; set; }

        [ProtoMember(80)]
        public int Totalpostflopstreetsplayed { get; set; }

        [ProtoMember(81)]
        public int Flopbets { get; set; }

        [ProtoMember(82)]
        public int Turnbets { get; set; }

        [ProtoMember(83)]
        public int Riverbets { get; set; }

        [ProtoMember(84)]
        public int Flopcontinuationbetpossible { get; set; }

        [ProtoMember(85)]
        public int Flopcontinuationbetmade { get; set; }

        [ProtoMember(86)]
        public int Flopcontinuationbetsuccess { get; set; }

        [ProtoMember(87)]
        public int Turncontinuationbetpossible { get; set; }

        [ProtoMember(88)]
        public int Turncontinuationbetmade { get; set; }

        [ProtoMember(89)]
        public int Rivercontinuationbetpossible { get; set; }

        [ProtoMember(90)]
        public int Rivercontinuationbetmade { get; set; }

        [ProtoMember(91)]
        public int Facingflopcontinuationbet { get; set; }

        [ProtoMember(92)]
        public int Calledflopcontinuationbet { get; set; }

        [ProtoMember(93)]
        public int FoldToFlopcontinuationbetIP { get; set; }

        [ProtoMember(94)]
        public int FoldToFlopcontinuationbetOOP { get; set; }

        [ProtoMember(95)]
        public int FacedRaiseFlop { get; set; }

        [ProtoMember(96)]
        public int FoldedFacedRaiseFlop { get; set; }

        [ProtoMember(97)]
        public int Couldflopcheckraise { get; set; }

        [ProtoMember(98)]
        public int Didflopcheckraise { get; set; }

        [ProtoMember(99)]
        public int Couldfreeplayaggression { get; set; }

        [ProtoMember(100)]
        public int Didfreeplayaggression { get; set; }

        [ProtoMember(101)]
        public decimal Rivercallamount { get; set; }

        [ProtoMember(102)]
        public decimal Rivercallwon { get; set; }
    }
}
