/*
 * Holds per-player hand figures that are persisted with protobuf-net: seat positions, rake, pot
 * sizes per street, bet-size ratios, board flags, cash-out amounts and nested per-street postflop
 * records. Each property carries a ProtoMember tag from 20 to 71. Those tags, not the property
 * names, identify the values in stored data, so a tag must not be reused or renumbered once
 * records have been written. Money is kept as integer cents, while sizes relative to pot or stack
 * are doubles.
 */
using System.ComponentModel;
using HandHistories.Objects.Cards;
using ProtoBuf;

namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {

        /// <summary>
        /// With DefaultValue set, protobuf-net skips writing this position when it equals
        /// EnumPosition.Undefined, so an unset three-bettor or four-bettor position adds no bytes
        /// to the stored record.
        /// </summary>
        [ProtoMember(20), DefaultValue(EnumPosition.Undefined)]
        public EnumPosition ThreeBettorPosition { get; set; }
        [ProtoMember(21), DefaultValue(EnumPosition.Undefined)]
        public EnumPosition FourBettorPosition { get; set; }
        [ProtoMember(22)]
        public int Totalrakeincents { get; set; }
        [ProtoMember(23)]        
        public Street Allin { get; set; }
        [ProtoMember(24)]
        public double Equity { get; set; }
        /// <summary>
        /// The four pot snapshots, tags 25 to 28, are long cents, so a pot is never stored as a
        /// fractional amount.
        /// </summary>
        [ProtoMember(25)]
        public long PotAfterPreflopInCents { get; set; }

        [ProtoMember(26)]
        public long PotAfterFlopInCents { get; set; }

        [ProtoMember(27)]
        public long PotAfterTurnInCents { get; set; }

        [ProtoMember(28)]
        public long PotAfterRiverInCents { get; set; }

        [ProtoMember(29)]
        public int BluffSituation { get; set; }
        /// <summary>
        /// The six flags from tag 30 to tag 35 form one first-raise and second-raise pair for each
        /// postflop street.
        /// </summary>
        [ProtoMember(30)]
        public bool NoFlopFirstRaisePossible { get; set; }
        [ProtoMember(31)]
        public bool NoFlopSecondRaisePossible { get; set; }
        [ProtoMember(32)]
        public bool NoTurnFirstRaisePossible { set; get; }
        [ProtoMember(33)]
        public bool NoTurnSecondRaisePossible { get; set; }
        [ProtoMember(34)]
        public bool NoRiverFirstRaisePossible { get; set; }
        [ProtoMember(35)]
        public bool NoRiverSecondRaisePossible { get; set; }
        [ProtoMember(36)]
        public long EVDiffInCents { get; set; }
        [ProtoMember(37)]
        public bool IsMonotoneFlop { get; set; }
        [ProtoMember(38)]
        public bool IsRagFlop { get; set; }
        [ProtoMember(39)]
        public int PostFlopRelativePosition { get; set; }
        [ProtoMember(40)]
        public bool FacedSqueeze { get; set; }

        /// <summary>
        /// These are written as embedded messages. A null info object is simply omitted from the
        /// output.
        /// </summary>
        [ProtoMember(41)]
        public DHPlayerHandPostflopInfo FlopInfo{ get;set;}
        [ProtoMember(42)]
        public DHPlayerHandPostflopInfo TurnInfo { get; set; }
        [ProtoMember(43)]
        public DHPlayerHandPostflopInfo RiverInfo { get; set; }


        [ProtoMember(44)]
        public long OpenRaisePreflopInCents { get; set; }
        [ProtoMember(45)]
        public long PostAmountPreflopInCents { get; set; }
        [ProtoMember(46)]
        public double RaiseSizeToPotPreflop { get; set; }
        [ProtoMember(47)]
        public double FacingRaiseSizeToPot { get; set; }
        [ProtoMember(48)]
        public double FlopStackPotRatio { get; set; }
        [ProtoMember(49)]
        public double FlopRaiseSizeToPot { get; set; }

        [ProtoMember(50)]
        public double FlopFacingBetSizeToPot { get; set; }

        [ProtoMember(51)]
        public double FlopFacingRaiseSizeToPot { get; set; }

        [ProtoMember(52)]
        public double TurnStackPotRatio { get; set; }
        [ProtoMember(53)]
        public double TurnRaiseSizeToPot { get; set; }

        [ProtoMember(54)]
        public double TurnFacingBetSizeToPot { get; set; }

        [ProtoMember(55)]
        public double TurnFacingRaiseSizeToPot { get; set; }

        [ProtoMember(56)]
        public double RiverStackPotRatio { get; set; }

        [ProtoMember(57)]
        public double RiverRaiseSizeToPot { get; set; }


        [ProtoMember(58)]
        public double RiverFacingBetSizeToPot { get; set; }
        [ProtoMember(59)]
        public double RiverFacingRaiseSizeToPot { get; set; }
        [ProtoMember(60)]
        public bool FacingDoubleBarrel { get; set; }
        [ProtoMember(61)]
        public bool FacingTripleBarrel { get; set; }
        [ProtoMember(62)]
        public bool FacingFlopDonkBet { get; set; }


        /// <summary>
        /// Cash-out amounts follow the same long-cents convention as the pot snapshots.
        /// </summary>
        [ProtoMember(63)]
        public long CashOutInCents { get; set; }
        [ProtoMember(64)]
        public long NoCashOutWonInCents { get; set; }
        [ProtoMember(65)]
        public int NumberOfPlayerCashedOut { get; set; }
        [ProtoMember(66)]
        public int HandRakeInCents { get; set; }        

        [ProtoMember(67)]
        public EnumPreflopRaiseSituation PreflopSituation { get; set; }

        [ProtoMember(68)]
        public int PreflopRaisesAmount { get; set; }
        /// <summary>
        /// Arrays are written as repeated fields, so a null array and an empty one both produce no
        /// entries and cannot be told apart after a round trip.
        /// </summary>
        [ProtoMember(69)]
        public string[] CommunityCardsMultipleRun { get; set; }

        [ProtoMember(70)]
        public EnumPosition[] LimperPositions { get; set; }
        [ProtoMember(71)]
        public EnumPosition[] OpponentPositions { get; set; }
    }
}
