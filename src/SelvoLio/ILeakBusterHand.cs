/*
 * Describes one player's hand as a flat record of computed facts: streets reached, preflop and
 * postflop actions, made hands and draws, money won, and all-in equity data. It is a protobuf
 * contract, and ProtoInclude tag 100 ties serialized instances to LeakBusterHand. Several facts
 * appear in two forms, such as a MadeHandType property beside an int one, and StreetWentAllIn
 * beside StreetWentAllInAsInt.
 */
using System;
using HandHistories.Objects.Hand;
using ProtoBuf;

namespace SelvoLio
{
    [ProtoContract]
    [ProtoInclude(100, typeof(LeakBusterHand))]
    public interface ILeakBusterHand
    {
        /// <summary>
        /// OriginalHand is read-only and typed as object, so callers must cast it to whatever type
        /// the implementation stores.
        /// </summary>
        object OriginalHand { get; }
            /// <summary>
            /// Invalid is read-only; with no setter here, only the implementing class decides its
            /// value.
            /// </summary>
            bool Invalid { get; }
            /// <summary>
            /// Holds an int beside the MadeHandType FlopMadeHandValue; cast from that enum,
            /// TopPairTopKicker gives 23 and Unknown gives -1.
            /// </summary>
            int FlopMadeHandValueInt
            {
                get; set;
            }
            int TurnMadeHandValueInt
            {
                get; set;
            }
            int RiverMadeHandValueInt
            {
                get; set;
            }
            /// <summary>
            /// Uses StreetType, whose values run from NoStreetType 0 to Showdown 5, so streets can
            /// be compared numerically.
            /// </summary>
            StreetType MaxStreetSeen
            {
                get; set;
            }
            /// <summary>
            /// Uses PreflopActionFacingPlayerType, which mixes the situation faced (0 to 6), the
            /// player's own line (7 to 12), opener seats (13 to 17) and None at -1.
            /// </summary>
            PreflopActionFacingPlayerType PreflopActionFacingPlayer
            {
                get; set;
            }
            bool DidPFR
            {
                get; set;
            }
            bool DidSqueeze
            {
                get; set;
            }
            /// <summary>
            /// Independent of OutOfPositionOnFlop; nothing here forces exactly one of the two to be
            /// true.
            /// </summary>
            bool InPositionOnFlop
            {
                get; set;
            }
            bool DidThreeBet
            {
                get; set;
            }
            bool CalledPreflopThreeBet
            {
                get; set;
            }
            bool DidFourBet
            {
                get; set;
            }
            bool SawShowdown
            {
                get; set;
            }
            bool FlopContinuationBetPossible
            {
                get; set;
            }
            bool FlopContinuationBetMade
            {
                get; set;
            }
            bool TurnContinuationBetPossible
            {
                get; set;
            }
            bool TurnContinuationBetMade
            {
                get; set;
            }
            bool FlopFacingRaiseFold
            {
                get; set;
            }
            bool OutOfPositionOnFlop
            {
                get; set;
            }
            bool FoldedToFlopContinuationBet
            {
                get; set;
            }
            /// <summary>
            /// A decimal amount, unlike the integer BigBlindInCents on IGameInfo.
            /// </summary>
            decimal HandBigBlindSize
            {
                get; set;
            }
            long GameNumber
            {
                get; set;
            }
            /// <summary>
            /// Uses PositionType, where 0 means no position and EarlyPosition through BigBlind are
            /// 1 to 6.
            /// </summary>
            PositionType Position
            {
                get; set;
            }
            string HoleCardString
            {
                get; set;
            }
            decimal NetBigBlindsWon
            {
                get; set;
            }
            decimal NetAmountWon
            {
                get; set;
            }
            bool AllInOnTurnOrEarlier
            {
                get; set;
            }
            short EquityPCTWhenAllin
            {
                get; set; // Used for EP - Earned Profit stat. Will be zero if hand had no all-in, if stat is not populated since it is only for DT, or if hand had showdown
            }
            bool IsTourney
            {
                get; set;
            }
            GameType HandPokerGame
            {
                get; set;
            }
            DateTime HandTimestamp
            {
                get; set;
            }
            int NumberOfPlayers
            {
                get; set;
            }
            /// <summary>
            /// Uses CurrencyType, where the negative values (BigBets -5 through Chips -1) are units
            /// rather than real currencies, and USD starts at 0.
            /// </summary>
            CurrencyType HandCurrency
            {
                get; set;
            }
            /// <summary>
            /// Sits beside StreetWentAllIn; by StreetType numbering, a turn all-in corresponds to
            /// 3.
            /// </summary>
            int StreetWentAllInAsInt
            {
                get; set;
            }
            /// <summary>
            /// Effective stack is kept in cents as a long, unlike StackSize, which is a decimal.
            /// </summary>
            long EffectiveStackSizeInCents
            {
                get; set;
            }
            bool FacingPreflopThreeBet
            {
                get; set;
            }
            bool FoldedToPreflopThreeBet
            {
                get; set;
            }
            /// <summary>
            /// A short rather than a PositionType, so reading it as a position needs a cast, e.g.
            /// (PositionType)5 is SmallBlind.
            /// </summary>
            short FirstThreebetPositionType
            {
                get; set;
            }
            bool DidVPIP
            {
                get; set;
            }
            /// <summary>
            /// Stored as a short, so the percentage can only be a whole number.
            /// </summary>
            short RiverMadeBetPctOfPot
            {
                get; set;
            }
            /// <summary>
            /// Also a short, so any ratio stored here has no fractional part.
            /// </summary>
            short RiverStackToPotRatio
            {
                get; set;
            }
            string GameTypeDescription
            {
                get; set;
            }
            int GameTypeID
            {
                get; set;
            }
            /// <summary>
            /// Blinds, ante and table size arrive through IGameInfo, which is itself a protobuf
            /// contract.
            /// </summary>
            IGameInfo GameInfo
            {
                get; set;
            }
            /// <summary>
            /// Flop and turn flush draws use FlushDrawType, where Unknown is -1 and NoFlushDraw is
            /// 0.
            /// </summary>
            FlushDrawType FlopFlushDrawValue
            {
                get; set;
            }
            FlushDrawType TurnFlushDrawValue
            {
                get; set;
            }
            short FlopMadeBetPctOfPot
            {
                get; set;
            }
            /// <summary>
            /// Straight draws appear only for the flop and turn, as StraightDrawType, with Unknown
            /// at -1 and NoStraightDraw at 0.
            /// </summary>
            StraightDrawType TurnStraightDrawValue
            {
                get; set;
            }
            MadeHandType FlopMadeHandValue
            {
                get; set;
            }
            MadeHandType TurnMadeHandValue
            {
                get; set;
            }
            MadeHandType RiverMadeHandValue
            {
                get; set;
            }
            /// <summary>
            /// Cards are stored as short codes; the interface does not fix the length of the array.
            /// </summary>
            short[] FlopCardsAsIntArray
            {
                get; set;
            }
            /// <summary>
            /// Typed as PositionType, whereas FirstThreebetPositionType above is a plain short.
            /// </summary>
            PositionType FirstRaiserPositionType
            {
                get; set;
            }
            bool FacingPreflopFourBet
            {
                get; set;
            }
            bool RiverContinuationBetPossible
            {
                get; set;
            }
            bool RiverContinuationBetMade
            {
                get; set;
            }
            bool DidColdCall
            {
                get; set;
            }
            decimal StackSize
            {
                get; set;
            }
            bool CalledFlopContinuationBet
            {
                get; set;
            }
            bool FacingFlopContinuationBet
            {
                get; set;
            }
            StraightDrawType FlopStraightDrawValue
            {
                get; set;
            }
            bool RaisedPreflopThreeBet
            {
                get; set;
            }
            bool FlopFacingRaise
            {
                get; set;
            }
            /// <summary>
            /// A count of players, while FlopHappened below separately flags whether a flop was
            /// dealt.
            /// </summary>
            int NumberOfPlayersSawFlop
            {
                get; set;
            }
            string StakesString
            {
                get; set;
            }
            short[] HoleCardsAsIntArray
            {
                get; set;
            }
            /// <summary>
            /// FlopHappened, TurnHappened and RiverHappened are separate booleans, kept beside the
            /// single StreetType in MaxStreetSeen.
            /// </summary>
            bool FlopHappened
            {
                get; set;
            }
            bool TurnHappened
            {
                get; set;
            }
            bool RiverHappened
            {
                get; set;
            }
            /// <summary>
            /// TurnCard and RiverCard are single short codes, the same form as the entries of
            /// FlopCardsAsIntArray.
            /// </summary>
            short TurnCard
            {
                get; set;
            }
            short RiverCard
            {
                get; set;
            }
            /// <summary>
            /// Kept in cents as a long, like EffectiveStackSizeInCents.
            /// </summary>
            long EVDifferenceInCents
            {
                get; set; // If player went all-in in a game, the amount he won/lost will not be what he expected to earn. The EV difference in cents is the fraction
                    // he was expected to earn by equity, that he did not get in a showdown. This is only populated if the player did go all-in
            }
            /// <summary>
            /// The StreetType form of the all-in street; StreetWentAllInAsInt above holds an int
            /// beside it.
            /// </summary>
            StreetType StreetWentAllIn
            {
                get; set;
            }
            short PokerSite
            {
                get; set; // reference to enumeration IDataSource.PokerSite
            }

        /// <summary>
        /// Read-only object form of the game number, matching the object gameNumber parameter that
        /// hand-history lookups take.
        /// </summary>
        object GameNumberObject
            {
                get;
            }
        /// <summary>
        /// Each street's actions are a settable string; the interface sets no format for their
        /// contents.
        /// </summary>
        string PreflopActionsString
            {
                get; set;
            }

        string FlopActionsString
            {
                get; set;
            }

        string TurnActionsString
            {
                get; set;
            }

        string RiverActionsString
            {
                get; set;
            }
    }
}
