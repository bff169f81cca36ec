/*
 * Enumerations shared by the analysis models, plus the overall analysis contract. Several enums
 * carry explicit numbers that differ from their member positions, so anything stored or compared
 * by number depends on those assignments, not on member order.
 */
using System.Collections.Generic;

namespace LeakBuster.Models
{
    public enum TableType
    {
        Unknown = 0,
        ShortHanded,
        FullRing,
    }

    /// <summary>
    /// Values jump from 0 to 5 and 6, so casting 5 yields FiveMax, while casting 1 to 4 yields no
    /// named member.
    /// </summary>
    public enum TableSubType
    {
        Unknown = 0,
        FiveMax = 5,
        All = 6,
    }

    /// <summary>
    /// Stake levels use 25 and 26, so a check such as level &gt; 25 picks out only HigherThanNL25.
    /// </summary>
    public enum MostPlayedStakeLevel
    {
        Unknown = 0,
        NL25AndLower = 25,
        HigherThanNL25 = 26
    }

    /// <summary>
    /// Members are implicit: Unknown is 0, EP through BB run 1 to 6 in preflop acting order, and
    /// All is 7.
    /// </summary>
    public enum Position
    {
        Unknown,
        EP,
        MP,
        CO,
        BTN,
        SB,
        BB,
        All,
    }

    /// <summary>
    /// None is 0 and Critical through NeedsAttention are 1 to 5, the same numbers as
    /// LeakImportanceFilter, so a cast between the two maps each level by value.
    /// </summary>
    public enum LeakImportance
    {
        None = 0,
        Critical = 1,
        VeryImportant = 2,
        Important = 3,
        SomeWhatImportant = 4,
        NeedsAttention = 5,
    }

    /// <summary>
    /// Values are implicit from Unknown at 0, so inserting a member shifts every later value and
    /// anything stored by number.
    /// </summary>
    public enum Stat
    {
        Unknown,
        TotalHands,
        NetAmountWon,
        BigBlindsPer100,
        Position,
        VPIP,
        PFR,
        PFRVPIP,
        ThreeBet,
        CalledThreeBet,
        FourBetRange,
        Squeeze,
        WentToShowdown,
        WonShowdown,
        WonWhenSawFlop,
        PostflopAggression,
        PostflopAggressionPercentage,
        FlopAggPct,
        TurnAggPct,
        RiverAggPct,
        FlopCBet,
        FlopCBetSuccess,
        TurnCBet,
        FoldToFlopCBet,
        FlopvsRaiseFold,
        StealPct,
        EAUOPFR,
        MDUOPFR,
        COUOPFR,
        BTUOPFR,
        SBUOPFR,
        EAUOPFRBTNUOPFR,
        RiverCallEff,
        RaiseStealSB,
        RaiseStealBB,
        FoldStealSB,
        FoldStealBB,
        FlopCBetOOP,
        TurnBetSizeOverbet,
        RiverBetSizeOverbet,
        FreeplayAggressionPercentage,
        BettingVolume,
        ColdCall,
        FlopCheckRaise,
    }

    public enum TroubleHandsGroup
    {
        Broadway,
        LowPocketPairs,
        SuitedConnectors,
        OffsuitConnectors,
    }

    public enum TroubleHandsSpot
    {
        All,
        CC,
        PFR,
        IP,
        OOP,
    }

    public enum ThreeAndFourBetStepSpot
    {
        ThreeBet,
        CalledThreeBet,
        CalledThreeBetWithWeakHands,
        ThreeBetWithNonPremium,
        ThreeBetSqueezedWithNonPremium,
        ThreeBetWithHighSuitedConnectors,
        ThreeBetWithLowSuitedConnectors,
        FourBetWithWeakHands,
        ColdCallWithLowPocketPairs,
        ThreeBetWithLowPocketPairs,
        ColdCallWithReasonableHands,
        ThreeBetWithReasonableHands,
        ColdCallWithLowSuitedConnectors,
        ColdCallWithHighSuitedConnectors,
    }

    public enum PreflopScenario
    {
        OpenRaised,
        ColdCall,
        Limped,
        Squeeze
    }

    public enum PostflopAnalysisStepSpot
    {
        Unknown,
        Preflop_1_4BetBluffingTooOften,
        Preflop_2_Calling3BetsOutOfPosition2277,
        Preflop_3_3BetsOutOfPositionWithMarginalHands,
        Preflop_4_OpenRaisingDominatedAcesInEarlyPosition,
        Preflop_5_OverIsolatingLimpersFromPositionWithMarginalHands,
        Flop_1_CallingAFlopRaiseWithPocketPairsThatArentOverPairsOnCoordinatedBoards,
        Flop_2_CallingAFlopRaiseWithOverPairsOnCoordinatedBoards,
        Flop_3_CheckCallWithMiddleOrBottomPair,
        Flop_4_CheckCallWithMiddleOrBottomPairIn3BetPotNotAs3Bettor,
        Flop_5_CheckCallWithMiddleOrBottomPairIn3BetPotAs3Bettor,
        Flop_6_CheckAndCallOOPWithFlushDraw,
        Flop_7_Flopping2PairOr3OfAKind,
        Turn_1_CheckCallMiddleOrBottomPairOnTheTurn,
        Turn_2_CheckCallingWithDrawsOnTheTurn,
        Turn_3_CallWithSmallPairsOnTheTurn,
        River_1_BetCheckBluffedRiverOnDrawHeavyBoard,
        River_2_FlopTopPairOrOverPairTurnAndRiverAreChecked,
        River_3_CheckCallingWithWeakMadeHandsOnAll3Streets,
        River_4_BetSizingOnTheRiverIsTooSmall
    }

    public enum StartingHandGroup
    {
        Connectors,
        LowPocketPairs,
        HighAcesAceTenOffsuitPlusAndAceQueenSuitedPlus,
        LowSuitedAces,
        TroubleBroadway,
        HighAcesAceJackPlus,
        HighAces,
        HighAcesWithoutAK,
        LowAces
    }

    /// <summary>
    /// NotLeak 0, PotentialLeak 1, Leak 2, so a greater value marks a stronger finding.
    /// </summary>
    public enum LeakSeverity
    {
        NotLeak = 0,
        PotentialLeak,
        Leak,
    }

    /// <summary>
    /// Contract for an overall analysis result exposing its leaks and an integer accuracy figure.
    /// </summary>
    public interface IOverallAnalysisModel
    {
        IEnumerable<Leak> GetLeaks();

        int CalculateAccuracy();
    }
}
