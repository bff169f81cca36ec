/*
 * Holds one player's record of a single poker hand as a protobuf contract, with the raw values
 * kept in private fields and read-only properties that derive statistics from them. The derived
 * properties do three kinds of work: they divide cent amounts by 100 to give decimal money, they
 * unpack small counts and flags that are bit-packed into ints, and they classify the player's
 * decisions by checking whether a street's action string starts with text fetched from
 * StringTable. Several flags build on others, so the three-bet and four-bet chains must be read
 * together. Blind, straddle, ante and table data all come from the GameType object, which must be
 * set before any of those getters is read.
 */
namespace SelvoLio.DH2
{
    using System;
    using System.Runtime.CompilerServices;
    using ProtoBuf;

    [ProtoContract]
    public partial class DHPlayerHand
    {
        private int playerhandId;
        private string playerName;
        private int playerId;
        private int pokersiteId;
        private int seatNumber;
        private string gameNumber;
        private string tableName;
        private DateTime handTimestamp;
        private string holeCards;
        /// <summary>
        /// Money fields ending in InCents are whole cents. Getters such as NetWon and BigBlind
        /// divide by 100m, so 12345 becomes exactly 123.45 with no floating-point rounding.
        /// </summary>
        private long startingStackInCents;
        private EnumPosition position;
        private EnumFacingPreflop preflopFacingAction;
        private string preflopActions;
        private long betAmountPreflopInCents;
        private long callAmountPreflopInCents;
        private long totalAmountWonInCents;
        private EnumStealSituation stealSituation;
        /// <summary>
        /// Drives Totalpostflopstreetsplayed, Sawshowdown and Wonhandwhensawturn. Those getters
        /// rely on the numeric order of the Street enum, both for subtraction and for the &gt;=
        /// comparison.
        /// </summary>
        private HandHistories.Objects.Cards.Street maxStreetSeen;
        private EnumPosition firstRaiserPosition;
        private EnumPosition threeBetterPosition;
        private EnumPosition fourBetterPosition;
        /// <summary>
        /// Packs player counts four bits per street: bits 0-3 hold the total, 4-7 the flop, 8-11
        /// the turn, 12-15 the river and 16-19 the showdown. Each count is therefore limited to
        /// 0-15. For example, 0x2346 unpacks to 6 players, 4 on the flop, 3 on the turn and 2 on
        /// the river.
        /// </summary>
        private int numberOfPlayersBitMask;
        private HandHistories.Objects.Cards.Street allInStreet;
        private double allInEquity;
        private long potAfterPreflopInCents;
        private long potAfterFlopInCents;
        private long potAfterTurnInCents;
        private long potAfterRiverInCents;
        /// <summary>
        /// Bit flags, one per street: 1 is preflop, 2 flop, 4 turn and 8 river. A value of 5
        /// therefore marks a preflop bluff and a turn bluff.
        /// </summary>
        private int bluffSituation;
        private bool facedThreeBetPreflop;
        private bool facingUnraisedPreflop;
        private bool sawFlop;
        private bool sawTurn;
        private bool sawRiver;
        private bool wentToShowdown;
        private long evDiffInCents;
        private bool isHero;
        private bool isWinner;
        /// <summary>
        /// Three four-bit fields, unpacked by FlopRelativePosition (bits 0-3), TurnRelativePosition
        /// (bits 4-7) and RiverRelativePosition (bits 8-11).
        /// </summary>
        private int postFlopRelativePosition;
        private bool isPostflopInfoLoaded;
        private DHPlayerHandPostflopInfo flopInfo;
        private DHPlayerHandPostflopInfo turnInfo;
        private DHPlayerHandPostflopInfo riverInfo;
        private long rakeInCents;
        private long totalInvestedInCents;
        private double preflopEquity;
        private double flopEquity;
        private double turnEquity;
        private double riverEquity;
        private double flopHandStrength;
        private double turnHandStrength;
        private double riverHandStrength;
        private double flopDrawStrength;
        private double turnDrawStrength;
        private double flopBoardTexture;
        private double turnBoardTexture;
        private double riverBoardTexture;
        private double effectiveStackInBigBlinds;
        private double stackToPotRatio;
        private bool cardsShown;
        private bool isAllInPreflop;
        private bool isMultiway;
        private long postedAmountInCents;
        private long uncalledBetInCents;
        private int numberOfLimpers;
        private int numberOfCallers;
        private EnumPreflopRaiseSituation preflopSituation;
        /// <summary>
        /// Uses the same nibble layout as numberOfPlayersBitMask. Only the flop, turn and river
        /// nibbles (bits 4-15) are read by the getters here.
        /// </summary>
        private int numberOfActivePlayersBitMask;
        private string[] playerNames;
        private EnumPosition[] activePositions;
        private EnumPosition[] foldedPositions;
        private int buttonSeat;
        private double[] stackSizes;
        private bool isRunItTwice;
        private bool isFastFold;
        private int preflopRaiseCount;
        private int preflopCallCount;
        private int preflopLimpCount;
        /// <summary>
        /// Each tuple pairs an amount in cents with the position it belongs to.
        /// </summary>
        private System.Tuple<long, EnumPosition>[] allInAmounts;
        private long tournamentBuyInInCents;
        private long tournamentFeeInCents;
        private Gametypes gameType;
        private string tournamentId;
        private string tournamentName;
        private decimal exchangeRate;
        private int gametypeId;
        private string boardCards;
        private double[] preflopRaiseToOpponentRaiseRatio;
        private bool isRelativePosition;
        private int agressorPosition;
        private int previousStreetAgressorRelativePosition;
        private int postFlopFirstAgressorRelativePosition;
        private System.Tuple<long, EnumPosition>[] preflopRaisesAmountInCentsByPositions;
        private long biggestOpponentStackSizeInCents;
        private long highestStraddleInCents;
        private string sessionCode;
        private decimal sumOfStackSOfAllPlayers;
        /// <summary>
        /// Builds the action line up to the latest street that has actions, joined with StringTable
        /// entry 1174. Earlier streets are included even when they are empty, so the result always
        /// has between one and four segments.
        /// </summary>
        public string Line
        {
            // NoInlining keeps each getter as a separate method that the JIT will not inline into
            // callers. Every derived property below carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Streets are checked from river back to preflop, so the first non-empty street
                // found sets how many segments are joined. With flop actions present and turn and
                // river empty, only preflop and flop are joined.
                if (!string.IsNullOrEmpty(RiverActions))
                    return string.Join(StringTable.Get(1174), new[] { PreflopActions, FlopActions, TurnActions, RiverActions });
                if (!string.IsNullOrEmpty(TurnActions))
                    return string.Join(StringTable.Get(1174), new[] { PreflopActions, FlopActions, TurnActions });
                if (!string.IsNullOrEmpty(FlopActions))
                    return string.Join(StringTable.Get(1174), new[] { PreflopActions, FlopActions });
                // With no postflop actions the preflop string is returned as is, which may be null
                // or empty.
                return PreflopActions;
            }
        }
        public int PokergametypeId { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.PokergametypeId; } }
        /// <summary>
        /// Treats any positive straddle amount in GameType as a straddle game.
        /// </summary>
        public bool IsStraddle { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.StraddleInCents > 0; } }
        public long SmallBlindInCents { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.Smallblindincents; } }
        public long BigBlindInCents { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.Bigblindincents; } }
        public long StraddleInCents { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.StraddleInCents; } }
        public long AnteInCents { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.Anteincents; } }
        public short CurrencyId { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.CurrencytypeId; } }
        public short MaxPlayers { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.Tablesize; } }
        public uint TableTypeDescription { [MethodImpl(MethodImplOptions.NoInlining)] get { return GameType.TableType; } }
        /// <summary>
        /// Exact decimal division of the cent total. For example, -250 cents gives -2.50.
        /// </summary>
        public decimal NetWon { [MethodImpl(MethodImplOptions.NoInlining)] get { return Totalamountwonincents / 100m; } }
        public decimal EVDiff { [MethodImpl(MethodImplOptions.NoInlining)] get { return EVDiffInCents / 100m; } }
        public decimal BigBlind { [MethodImpl(MethodImplOptions.NoInlining)] get { return BigBlindInCents / 100m; } }
        public decimal TotalPot { [MethodImpl(MethodImplOptions.NoInlining)] get { return PotAfterRiverInCents / 100m; } }
        /// <summary>
        /// The low nibble of NumberOfPlayersBitMask. A mask of 0x0046 gives 6 here and 4 for
        /// NumberOfPlayersOnFlop.
        /// </summary>
        public int NumberOfPlayers { [MethodImpl(MethodImplOptions.NoInlining)] get { return NumberOfPlayersBitMask & 15; } }
        public int NumberOfPlayersOnFlop { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfPlayersBitMask >> 4) & 15; } }
        /// <summary>
        /// This mask has no total nibble read here, so the turn count comes from bits 8-11 just as
        /// it does for NumberOfPlayersOnTurn.
        /// </summary>
        public int NumberOfActivePlayersOnTurn { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfActivePlayersBitMask >> 8) & 15; } }
        public int NumberOfActivePlayersOnRiver { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfActivePlayersBitMask >> 12) & 15; } }
        public int NumberOfActivePlayersOnFlop { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfActivePlayersBitMask >> 4) & 15; } }
        public int NumberOfPlayersOnTurn { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfPlayersBitMask >> 8) & 15; } }
        public int NumberOfPlayersOnRiver { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfPlayersBitMask >> 12) & 15; } }
        public int NumberOfPlayersOnShowdown { [MethodImpl(MethodImplOptions.NoInlining)] get { return (NumberOfPlayersBitMask >> 16) & 15; } }
        /// <summary>
        /// A PostFlopRelativePosition of 0x321 gives 1 on the flop, 2 on the turn and 3 on the
        /// river.
        /// </summary>
        public int FlopRelativePosition { [MethodImpl(MethodImplOptions.NoInlining)] get { return PostFlopRelativePosition & 15; } }
        public int TurnRelativePosition { [MethodImpl(MethodImplOptions.NoInlining)] get { return (PostFlopRelativePosition >> 4) & 15; } }
        public int RiverRelativePosition { [MethodImpl(MethodImplOptions.NoInlining)] get { return (PostFlopRelativePosition >> 8) & 15; } }
        /// <summary>
        /// Each bluff flag tests one bit of BluffSituation, so any combination of streets can be
        /// true at the same time.
        /// </summary>
        public bool IsPreflopBluff { [MethodImpl(MethodImplOptions.NoInlining)] get { return (BluffSituation & 1) != 0; } }
        public bool IsFlopBluff { [MethodImpl(MethodImplOptions.NoInlining)] get { return (BluffSituation & 2) != 0; } }
        public bool IsTurnBluff { [MethodImpl(MethodImplOptions.NoInlining)] get { return (BluffSituation & 4) != 0; } }
        public bool IsRiverBluff { [MethodImpl(MethodImplOptions.NoInlining)] get { return (BluffSituation & 8) != 0; } }
        /// <summary>
        /// A null or empty tournament id makes the hand a non-tournament hand.
        /// </summary>
        public bool IsTourney { [MethodImpl(MethodImplOptions.NoInlining)] get { return !string.IsNullOrEmpty(TournamentId); } }
        /// <summary>
        /// These five flags are mutually exclusive, since each compares the same PreflopSituation
        /// value with a different member.
        /// </summary>
        public bool NoRaisePossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopSituation == EnumPreflopRaiseSituation.NoRaisePossible; } }
        public bool No3BetPossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopSituation == EnumPreflopRaiseSituation.No3BetPossible; } }
        public bool No4BetPossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopSituation == EnumPreflopRaiseSituation.No4BetPossible; } }
        public bool No5BetPossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopSituation == EnumPreflopRaiseSituation.No5BetPossible; } }
        public bool No6BetPossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopSituation == EnumPreflopRaiseSituation.No6BetPossible; } }
        /// <summary>
        /// True when the player put in any preflop bet or call amount. Posting blinds alone does
        /// not count, because PostedAmountInCents is not part of the sum.
        /// </summary>
        public bool DidVPIP { [MethodImpl(MethodImplOptions.NoInlining)] get { return BetAmountPreflopInCents + CallAmountPreflopInCents > 0; } }
        /// <summary>
        /// Only a positive preflop bet amount counts. A call-only hand has DidVPIP true and DidPFR
        /// false.
        /// </summary>
        public bool DidPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return BetAmountPreflopInCents > 0; } }
        public bool CouldThreeBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A three-bet chance needs two things: the preflop situation must not rule one
                // out, and the player must be facing a raise with no callers, one caller or
                // several callers.
                return !No3BetPossible
                    && (PreflopFacingAction == EnumFacingPreflop.Raiser
                        || PreflopFacingAction == EnumFacingPreflop.RaiserAndCaller
                        || PreflopFacingAction == EnumFacingPreflop.RaiserAndMultipleCallers);
            }
        }
        /// <summary>
        /// StartsWith runs only when CouldThreeBet is true, thanks to short-circuit evaluation.
        /// From that point PreflopActions is expected to be non-null.
        /// </summary>
        public bool DidThreeBet { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldThreeBet && PreflopActions.StartsWith(StringTable.Get(4500)); } }
        public bool Wonhand { [MethodImpl(MethodImplOptions.NoInlining)] get { return Totalamountwonincents > 0; } }
        public int Totalpostflopstreetsplayed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Showdown is mapped to 3 postflop streets. Every other street's count is its enum
                // value minus one, so a street valued 2 gives 1.
                if (MaxStreetSeen == HandHistories.Objects.Cards.Street.Showdown)
                    return 3;
                return (int)(MaxStreetSeen - 1);
            }
        }
        public bool Bigblindstealdefended
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Defended means the big blind faced a steal and its preflop string starts with
                // either of two StringTable entries. Bigblindstealreraised checks only the second
                // of these, so it is a subset of this flag.
                return Position.IsBB() && StealSituation == EnumStealSituation.FacingSteal
                    && (PreflopActions.StartsWith(StringTable.Get(4494)) || PreflopActions.StartsWith(StringTable.Get(4500)));
            }
        }
        /// <summary>
        /// Both the raise and call variants require FacingUnraisedPreflop and Facedthreebetpreflop
        /// to be true. Foldedtothreebetpreflop requires only the latter.
        /// </summary>
        public bool Raisedthreebetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacingUnraisedPreflop && Facedthreebetpreflop && PreflopActions.StartsWith(StringTable.Get(118050)); } }
        public bool Calledthreebetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacingUnraisedPreflop && Facedthreebetpreflop && PreflopActions.StartsWith(StringTable.Get(110950)); } }
        /// <summary>
        /// Requires a turn c-bet chance and a turn action string starting with entry 5692.
        /// Rivercontinuationbetmade applies the same rule to the river.
        /// </summary>
        public bool Turncontinuationbetmade { [MethodImpl(MethodImplOptions.NoInlining)] get { return Turncontinuationbetpossible && TurnActions.StartsWith(StringTable.Get(5692)); } }
        public bool Wonhandwhensawturn { [MethodImpl(MethodImplOptions.NoInlining)] get { return MaxStreetSeen >= HandHistories.Objects.Cards.Street.Turn && Wonhand; } }
        public bool Facingrivercontinuationbet { [MethodImpl(MethodImplOptions.NoInlining)] get { return RiverCBetSituation == EnumCBetSituation.FacingCBet; } }
        public bool Turncontinuationbetpossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return TurnCBetSituation == EnumCBetSituation.CBetPossible; } }
        /// <summary>
        /// The &gt;= test depends on the order of EnumFacingPreflop members. WalkHand is excluded
        /// explicitly.
        /// </summary>
        public bool Couldcoldcall { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopFacingAction != EnumFacingPreflop.WalkHand && PreflopFacingAction >= EnumFacingPreflop.Raiser; } }
        public bool Didcoldcall { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldcoldcall && PreflopActions.StartsWith(StringTable.Get(4494)); } }
        /// <summary>
        /// Builds on DidThreeBet and additionally needs the preflop string to be longer than one
        /// character.
        /// </summary>
        public bool Facedfourbetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidThreeBet && PreflopActions.Length > 1; } }
        public bool Flopcontinuationbetpossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return FlopCBetSituation == EnumCBetSituation.CBetPossible; } }
        public bool Facingflopcontinuationbet { [MethodImpl(MethodImplOptions.NoInlining)] get { return FlopCBetSituation == EnumCBetSituation.FacingCBet; } }
        public bool Facingturncontinuationbet { [MethodImpl(MethodImplOptions.NoInlining)] get { return TurnCBetSituation == EnumCBetSituation.FacingCBet; } }
        public bool CheckToTurnCBet { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facingturncontinuationbet && TurnActions.StartsWith(StringTable.Get(105632)); } }
        /// <summary>
        /// Adds the flop, turn and river bet-and-raise counts. Preflop raises are not included.
        /// </summary>
        public int Totalbets { [MethodImpl(MethodImplOptions.NoInlining)] get { return FlopTotalBetsAndRaises + TurnTotalBetsAndRaises + RiverTotalBetsAndRaises; } }
        public bool Smallblindstealdefended
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Mirrors Bigblindstealdefended for the small blind, using the same two prefixes.
                return StealSituation == EnumStealSituation.FacingSteal && Position.IsSB()
                    && (PreflopActions.StartsWith(StringTable.Get(4494)) || PreflopActions.StartsWith(StringTable.Get(4500)));
            }
        }
        public bool Foldedtoflopcontinuationbet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Either of two prefixes counts as a fold to the flop c-bet.
                // Calledflopcontinuationbet uses its own pair of prefixes.
                return Facingflopcontinuationbet
                    && (FlopActions.StartsWith(StringTable.Get(4488)) || FlopActions.StartsWith(StringTable.Get(395604)));
            }
        }
        /// <summary>
        /// Facedfourbetpreflop already requires the string to start with entry 4500. So these three
        /// flags can only be true when the entry they compare also begins with that text.
        /// </summary>
        public bool Foldedtofourbetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && PreflopActions.StartsWith(StringTable.Get(114282)); } }
        public bool Calledfourbetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && PreflopActions.StartsWith(StringTable.Get(110950)); } }
        public bool Raisedfourbetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && PreflopActions.StartsWith(StringTable.Get(118050)); } }
        public bool Rivercontinuationbetpossible { [MethodImpl(MethodImplOptions.NoInlining)] get { return RiverCBetSituation == EnumCBetSituation.CBetPossible; } }
        public bool Rivercontinuationbetmade { [MethodImpl(MethodImplOptions.NoInlining)] get { return RiverCBetSituation == EnumCBetSituation.CBetPossible && RiverActions.StartsWith(StringTable.Get(5692)); } }
        public bool Calledturncontinuationbet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Compares TurnCBetSituation directly, which gives the same result as
                // Facingturncontinuationbet.
                return TurnCBetSituation == EnumCBetSituation.FacingCBet
                    && (TurnActions.StartsWith(StringTable.Get(4494)) || TurnActions.StartsWith(StringTable.Get(395612)));
            }
        }
        public bool Bigblindstealreraised { [MethodImpl(MethodImplOptions.NoInlining)] get { return StealSituation == EnumStealSituation.FacingSteal && Position.IsBB() && PreflopActions.StartsWith(StringTable.Get(4500)); } }
        /// <summary>
        /// True only when the hand reached Showdown itself, not merely the river.
        /// </summary>
        public bool Sawshowdown { [MethodImpl(MethodImplOptions.NoInlining)] get { return MaxStreetSeen == HandHistories.Objects.Cards.Street.Showdown; } }
        public bool Calledflopcontinuationbet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Facingflopcontinuationbet
                    && (FlopActions.StartsWith(StringTable.Get(4494)) || FlopActions.StartsWith(StringTable.Get(395612)));
            }
        }
        /// <summary>
        /// Adds the flop, turn and river call counts. Preflop calls are not included.
        /// </summary>
        public int Totalcalls { [MethodImpl(MethodImplOptions.NoInlining)] get { return FlopTotalCalls + TurnTotalCalls + RiverTotalCalls; } }
        public bool Bigblindstealfaced { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsBB() && StealSituation == EnumStealSituation.FacingSteal; } }
        public bool Smallblindstealfaced { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsSB() && StealSituation == EnumStealSituation.FacingSteal; } }
        /// <summary>
        /// Unlike the raised and called three-bet flags, this does not also require
        /// FacingUnraisedPreflop.
        /// </summary>
        public bool Foldedtothreebetpreflop { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedthreebetpreflop && PreflopActions.StartsWith(StringTable.Get(114282)); } }
    }
}
