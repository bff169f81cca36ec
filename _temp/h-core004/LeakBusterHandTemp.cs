// TEMPORARY (h-core004): only so ILeakBusterHand's ProtoInclude compiles before the tracker hand
// types land; 004_SelvoLio/src/LeakBusterHand.cs replaces it then.
using System;
namespace SelvoLio
{
    public class LeakBusterHand : ILeakBusterHand
    {
        public object OriginalHand { get; }
        public bool Invalid { get; }
        public int FlopMadeHandValueInt { get; set; }
        public int TurnMadeHandValueInt { get; set; }
        public int RiverMadeHandValueInt { get; set; }
        public StreetType MaxStreetSeen { get; set; }
        public PreflopActionFacingPlayerType PreflopActionFacingPlayer { get; set; }
        public bool DidPFR { get; set; }
        public bool DidSqueeze { get; set; }
        public bool InPositionOnFlop { get; set; }
        public bool DidThreeBet { get; set; }
        public bool CalledPreflopThreeBet { get; set; }
        public bool DidFourBet { get; set; }
        public bool SawShowdown { get; set; }
        public bool FlopContinuationBetPossible { get; set; }
        public bool FlopContinuationBetMade { get; set; }
        public bool TurnContinuationBetPossible { get; set; }
        public bool TurnContinuationBetMade { get; set; }
        public bool FlopFacingRaiseFold { get; set; }
        public bool OutOfPositionOnFlop { get; set; }
        public bool FoldedToFlopContinuationBet { get; set; }
        public decimal HandBigBlindSize { get; set; }
        public long GameNumber { get; set; }
        public PositionType Position { get; set; }
        public string HoleCardString { get; set; }
        public decimal NetBigBlindsWon { get; set; }
        public decimal NetAmountWon { get; set; }
        public bool AllInOnTurnOrEarlier { get; set; }
        public short EquityPCTWhenAllin { get; set; }
        public bool IsTourney { get; set; }
        public GameType HandPokerGame { get; set; }
        public DateTime HandTimestamp { get; set; }
        public int NumberOfPlayers { get; set; }
        public CurrencyType HandCurrency { get; set; }
        public int StreetWentAllInAsInt { get; set; }
        public long EffectiveStackSizeInCents { get; set; }
        public bool FacingPreflopThreeBet { get; set; }
        public bool FoldedToPreflopThreeBet { get; set; }
        public short FirstThreebetPositionType { get; set; }
        public bool DidVPIP { get; set; }
        public short RiverMadeBetPctOfPot { get; set; }
        public short RiverStackToPotRatio { get; set; }
        public string GameTypeDescription { get; set; }
        public int GameTypeID { get; set; }
        public IGameInfo GameInfo { get; set; }
        public FlushDrawType FlopFlushDrawValue { get; set; }
        public FlushDrawType TurnFlushDrawValue { get; set; }
        public short FlopMadeBetPctOfPot { get; set; }
        public StraightDrawType TurnStraightDrawValue { get; set; }
        public MadeHandType FlopMadeHandValue { get; set; }
        public MadeHandType TurnMadeHandValue { get; set; }
        public MadeHandType RiverMadeHandValue { get; set; }
        public short[] FlopCardsAsIntArray { get; set; }
        public PositionType FirstRaiserPositionType { get; set; }
        public bool FacingPreflopFourBet { get; set; }
        public bool RiverContinuationBetPossible { get; set; }
        public bool RiverContinuationBetMade { get; set; }
        public bool DidColdCall { get; set; }
        public decimal StackSize { get; set; }
        public bool CalledFlopContinuationBet { get; set; }
        public bool FacingFlopContinuationBet { get; set; }
        public StraightDrawType FlopStraightDrawValue { get; set; }
        public bool RaisedPreflopThreeBet { get; set; }
        public bool FlopFacingRaise { get; set; }
        public int NumberOfPlayersSawFlop { get; set; }
        public string StakesString { get; set; }
        public short[] HoleCardsAsIntArray { get; set; }
        public bool FlopHappened { get; set; }
        public bool TurnHappened { get; set; }
        public bool RiverHappened { get; set; }
        public short TurnCard { get; set; }
        public short RiverCard { get; set; }
        public long EVDifferenceInCents { get; set; }
        public StreetType StreetWentAllIn { get; set; }
        public short PokerSite { get; set; }
        public object GameNumberObject { get; }
        public string PreflopActionsString { get; set; }
        public string FlopActionsString { get; set; }
        public string TurnActionsString { get; set; }
        public string RiverActionsString { get; set; }
    }
}
