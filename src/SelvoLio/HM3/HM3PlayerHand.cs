/*
 * Decodes one serialized player-hand record into a read-only snapshot and exposes the poker
 * statistics derived from it. A SerializationReader reads the record field by field, and the
 * layout depends on the record's version. The constructor first reads the version and a
 * BitVector32 of presence flags, and those flags decide which optional blocks follow, so the read
 * order must match the writer exactly. It then splits the per-street arrays into one
 * HmPostflopStreet per street the player reached, resolves GameInfo through PokerManager.Instance,
 * and adjusts a few values. The computed properties combine the preflop action byte, those street
 * objects and '|'-delimited string payloads. Some cache their result on first use, and the hole
 * cards are sorted in place lazily.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

namespace SelvoLio.HM3
{
    public class HM3PlayerHand
    {
        #region Data Members

        private readonly DateTime handDateTime;
        private readonly string gameNumber;
        private readonly byte pokerSiteId;
        private readonly int gameInfoId;
        private readonly int pokerTableId;
        private readonly int playerId;
        private readonly byte positionTypeId;
        private readonly byte buttonOffset;
        private readonly byte buttonSeat;
        private readonly byte seatNumber;
        private readonly long stackSizeInCents;
        private readonly long effectiveStackSizeInCents;
        private readonly bool isHero;
        private readonly long postAmountInCentsPreFlop;
        private readonly long netAmountWonInCents;
        private readonly byte preFlopActionFacingPlayerId;
        private readonly byte firstLimperPositionTypeId;
        private readonly byte firstRaiserPositionTypeId;
        private readonly byte firstThreeBetPositionTypeId;
        private readonly byte firstCallerPositionTypeId;
        private readonly byte maxStreetSeenId;
        /// <summary>
        /// Per-street arrays filled when the actions flag is set. The actions, bets, raises and
        /// calls arrays hold preflop at index 0 and the flop at index 1. The continuation-bet
        /// through equity arrays start with the flop at index 0. When the flag is clear, each array
        /// holds a single default element.
        /// </summary>
        private readonly byte[] actionsByStreet;
        private readonly long[] betsByStreet;
        private readonly long[] raisesByStreet;
        private readonly long[] callsByStreet;
        private readonly byte[] cBetByStreet;
        private readonly short[] relPosByStreet;
        private readonly byte[] situationFacedByStreet;
        private readonly byte[] madeHandByStreet;
        private readonly byte[] flushDrawByStreet;
        private readonly byte[] straightDrawByStreet;
        private readonly byte[] equityVsRandomByStreet;
        private readonly byte numberOfPlayers;
        private readonly long potSizeAfterPreFlopInCents;
        private readonly byte numberOfPlayersOnFlop;
        private readonly long potSizeAfterFlopInCents;
        private readonly byte postFlopSituationalBitmask;
        private readonly byte numberOfPlayersOnTurn;
        private readonly long potSizeAfterTurnInCents;
        private readonly byte numberOfPlayersOnRiver;
        private readonly long potSizeAfterRiverInCents;
        private readonly byte numberOfPlayersOnShowdown;
        private readonly long rakeAmountInCents;
        private readonly byte streetWentAllInId;
        private readonly byte stealSituationId;
        private readonly short equityPctWhenAllIn;
        private readonly long sklanskyBucksInCents;
        /// <summary>
        /// Raw text split lazily on the literal "&lt;separator&gt;" by HandStringValueSplits.
        /// Pieces 1 to 4 are read as first raiser name, first three-bettor name, tournament lookup
        /// key and winning player name.
        /// </summary>
        private readonly string handStringValues;
        private readonly SubSiteType pokerSubsite;
        private readonly byte preFlopSituationalBitmask;
        private readonly byte facingOpenShoveBitmask;
        private readonly byte facingSqueezeDetails;
        /// <summary>
        /// Read separately from maxStreetSeenId and exposed only through
        /// MaxStreetSeenByOpponentHero. Unlike maxStreetSeenId, it is never clamped when no
        /// community cards were read.
        /// </summary>
        private readonly byte maxStreetSeen;
        private readonly long handIcmDifferenceInHundredthOfACent;
        private readonly string tournamentNumber;

        private readonly byte[] communityCards;
        /// <summary>
        /// 255 marks a winning hole card that the record did not contain. These fields are
        /// overwritten only when the winning-card flags are set.
        /// </summary>
        private readonly byte winningHoleCard1 = 255;
        private readonly byte winningHoleCard2 = 255;
        private readonly byte winningHoleCard3 = 255;
        private readonly byte winningHoleCard4 = 255;
        private readonly long winningPlayerAmountWonInCents;
        private readonly IBountyInfo[] progressiveBounties;
        private readonly bool isFiveBet;
        private readonly bool isFourBet;
        private readonly long cashOutAmountInCents;
        private readonly long cashOutFeeInCents;
        private readonly long totalCashOutsInCents;
        private readonly long lastRaiseUncalledInCents;
        private readonly long startingPotAmount;

        /// <summary>
        /// Not readonly because EnsureHoleCardsSorted rewrites these in place. 255 marks an absent
        /// card, so a two-card hand leaves the last two at 255.
        /// </summary>
        private byte holeCard1 = 255;
        private byte holeCard2 = 255;
        private byte holeCard3 = 255;
        private byte holeCard4 = 255;

        /// <summary>
        /// Copied from index 0 of the per-street arrays near the end of the constructor.
        /// </summary>
        private readonly byte preFlopActionValue;
        private readonly long betAmountInCentsPreFlop;
        private readonly long raiseAmountInCentsPreFlop;
        private readonly long callAmountInCentsPreFlop;

        /// <summary>
        /// Created only for streets the player reached, matching SawFlop, SawTurn and SawRiver, and
        /// null otherwise. That is why most street-based properties test for null first.
        /// </summary>
        private readonly HmPostflopStreet playerHandFlop;
        private readonly HmPostflopStreet playerHandTurn;
        private readonly HmPostflopStreet playerHandRiver;
        /// <summary>
        /// Set from PokerManager.Instance.GameInfosById during construction. It stays null only
        /// when the constructor returns early for a tournament record, and the readers of GameInfo
        /// fall back to defaults in that case.
        /// </summary>
        private readonly GameInfo gameInfo = null;

        /// <summary>
        /// Lazy caches: allHoleCards is filled by EnsurePlusTwoHoleCardsSorted, handGroup by
        /// HandGroup and finalPotSizeInCents by FinalPotSizeInCents. Nothing resets them
        /// afterwards.
        /// </summary>
        private Cards allHoleCards;
        private string handGroup;
        private long? finalPotSizeInCents;
        /// <summary>
        /// Presence flags read right after the version. They are tested with the mask values held
        /// in bHero through bProgressiveBounty.
        /// </summary>
        private readonly BitVector32 statsBitMask;

        /// <summary>
        /// Mask values created in the constructor by chained BitVector32.CreateMask calls, giving
        /// 1, 2, 4 and so on up to 256 in this order. The order must match the writer's flag
        /// layout.
        /// </summary>
        private int bHero;
        private int bTournament;
        private int bStackMin;
        private int bActions;
        private int bHoleCards;
        private int bFourHoleCards;
        private int bWinCard;
        private int bFourWinCards;
        private int bProgressiveBounty;
        /// <summary>
        /// Set once the hole cards have been reordered, so later EnsureHoleCardsSorted calls return
        /// at once.
        /// </summary>
        private bool isCardsSorted;
        /// <summary>
        /// Cache for HandStringValueSplits, filled on first access.
        /// </summary>
        private string[] stringValueSplits;

        #endregion

        #region Properties

        public DateTime HandDateTime
        {
            get { return this.handDateTime; }
        }

        public string GameNumber
        {
            get { return this.gameNumber; }
        }

        public byte PokerSiteId
        {
            get { return this.pokerSiteId; }
        }

        public int GameInfoId
        {
            get { return this.gameInfoId; }
        }

        public int PokerTableId
        {
            get { return this.pokerTableId; }
        }

        public int PlayerId
        {
            get { return this.playerId; }
        }

        public byte PositionTypeId
        {
            get { return this.positionTypeId; }
        }

        public byte ButtonOffset
        {
            get { return this.buttonOffset; }
        }

        public byte ButtonSeat
        {
            get { return this.buttonSeat; }
        }

        public byte SeatNumber
        {
            get { return this.seatNumber; }
        }

        public long StackSizeInCents
        {
            get { return this.stackSizeInCents; }
        }

        public long EffectiveStackSizeInCents
        {
            get { return this.effectiveStackSizeInCents; }
        }

        public bool IsHero
        {
            get { return this.isHero; }
        }

        public long PostAmountInCentsPreFlop
        {
            get { return this.postAmountInCentsPreFlop; }
        }

        public long NetAmountWonInCents
        {
            get { return this.netAmountWonInCents; }
        }

        public byte PreFlopActionFacingPlayerId
        {
            get { return this.preFlopActionFacingPlayerId; }
        }

        public byte FirstLimperPositionTypeId
        {
            get { return this.firstLimperPositionTypeId; }
        }

        public byte FirstRaiserPositionTypeId
        {
            get { return this.firstRaiserPositionTypeId; }
        }

        public byte FirstThreeBetPositionTypeId
        {
            get { return this.firstThreeBetPositionTypeId; }
        }

        public byte FirstCallerPositionTypeId
        {
            get { return this.firstCallerPositionTypeId; }
        }

        public byte MaxStreetSeenId
        {
            get { return this.maxStreetSeenId; }
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy, so changes made by a caller are seen
        /// by every later reader of this hand.
        /// </summary>
        public byte[] ActionsByStreet
        {
            get { return this.actionsByStreet; }
        }

        public long[] BetsByStreet
        {
            get { return this.betsByStreet; }
        }

        public long[] RaisesByStreet
        {
            get { return this.raisesByStreet; }
        }

        public long[] CallsByStreet
        {
            get { return this.callsByStreet; }
        }

        public byte[] CBetByStreet
        {
            get { return this.cBetByStreet; }
        }

        public short[] RelPosByStreet
        {
            get { return this.relPosByStreet; }
        }

        public byte[] SituationFacedByStreet
        {
            get { return this.situationFacedByStreet; }
        }

        public byte[] MadeHandByStreet
        {
            get { return this.madeHandByStreet; }
        }

        public byte[] FlushDrawByStreet
        {
            get { return this.flushDrawByStreet; }
        }

        public byte[] StraightDrawByStreet
        {
            get { return this.straightDrawByStreet; }
        }

        public byte[] EquityVsRandomByStreet
        {
            get { return this.equityVsRandomByStreet; }
        }

        public byte NumberOfPlayers
        {
            get { return this.numberOfPlayers; }
        }

        public long PotSizeAfterPreFlopInCents
        {
            get { return this.potSizeAfterPreFlopInCents; }
        }

        public byte NumberOfPlayersOnFlop
        {
            get { return this.numberOfPlayersOnFlop; }
        }

        public long PotSizeAfterFlopInCents
        {
            get { return this.potSizeAfterFlopInCents; }
        }

        public byte PostFlopSituationalBitmask
        {
            get { return this.postFlopSituationalBitmask; }
        }

        public byte NumberOfPlayersOnTurn
        {
            get { return this.numberOfPlayersOnTurn; }
        }

        public long PotSizeAfterTurnInCents
        {
            get { return this.potSizeAfterTurnInCents; }
        }

        public byte NumberOfPlayersOnRiver
        {
            get { return this.numberOfPlayersOnRiver; }
        }

        public long PotSizeAfterRiverInCents
        {
            get { return this.potSizeAfterRiverInCents; }
        }

        public byte NumberOfPlayersOnShowdown
        {
            get { return this.numberOfPlayersOnShowdown; }
        }

        public long RakeAmountInCents
        {
            get { return this.rakeAmountInCents; }
        }

        public byte StreetWentAllInId
        {
            get { return this.streetWentAllInId; }
        }

        public byte StealSituationId
        {
            get { return this.stealSituationId; }
        }

        public short EquityPctWhenAllIn
        {
            get { return this.equityPctWhenAllIn; }
        }

        public long SklanskyBucksInCents
        {
            get { return this.sklanskyBucksInCents; }
        }

        public string HandStringValues
        {
            get { return this.handStringValues; }
        }

        public SubSiteType PokerSubsite
        {
            get { return this.pokerSubsite; }
        }

        public byte PreFlopSituationalBitmask
        {
            get { return this.preFlopSituationalBitmask; }
        }

        public byte FacingOpenShoveBitmask
        {
            get { return this.facingOpenShoveBitmask; }
        }

        public byte FacingSqueezeDetails
        {
            get { return this.facingSqueezeDetails; }
        }

        /// <summary>
        /// Casts the separately read maxStreetSeen byte, not maxStreetSeenId, so it can differ from
        /// MaxStreetSeen.
        /// </summary>
        public StreetType MaxStreetSeenByOpponentHero
        {
            get { return (StreetType)this.maxStreetSeen; }
        }

        public long HandIcmDifferenceInHundredthOfACent
        {
            get { return this.handIcmDifferenceInHundredthOfACent; }
        }

        public string TournamentNumber
        {
            get { return this.tournamentNumber; }
        }

        /// <summary>
        /// The getter returns the stored byte without sorting. Only HoleCards, HoleCardsAsIntArray,
        /// HandGroup and HandGroupOmaha call EnsureHoleCardsSorted first, so a direct read before
        /// any of them sees the record's order.
        /// </summary>
        public byte HoleCard1
        {
            get { return this.holeCard1; }
            // The internal setter is what EnsureHoleCardsSorted uses to write the sorted order
            // back. It does not clear isCardsSorted.
            internal set { this.holeCard1 = value; }
        }

        public byte HoleCard2
        {
            get { return this.holeCard2; }
            internal set { this.holeCard2 = value; }
        }

        public byte HoleCard3
        {
            get { return this.holeCard3; }
            internal set { this.holeCard3 = value; }
        }

        public byte HoleCard4
        {
            get { return this.holeCard4; }
            internal set { this.holeCard4 = value; }
        }

        public byte[] CommunityCards
        {
            get { return this.communityCards; }
        }

        public byte WinningHoleCard1
        {
            get { return this.winningHoleCard1; }
        }

        public byte WinningHoleCard2
        {
            get { return this.winningHoleCard2; }
        }

        public byte WinningHoleCard3
        {
            get { return this.winningHoleCard3; }
        }

        public byte WinningHoleCard4
        {
            get { return this.winningHoleCard4; }
        }

        public long WinningPlayerAmountWonInCents
        {
            get { return this.winningPlayerAmountWonInCents; }
        }

        public IBountyInfo[] ProgressiveBounties
        {
            get { return this.progressiveBounties; }
        }

        public bool Is5Bet
        {
            get { return this.isFiveBet; }
        }

        public bool Is4Bet
        {
            get { return this.isFourBet; }
        }

        public long CashOutAmountInCents
        {
            get { return this.cashOutAmountInCents; }
        }

        public long CashOutFeeInCents
        {
            get { return this.cashOutFeeInCents; }
        }

        public long TotalCashOutsInCents
        {
            get { return this.totalCashOutsInCents; }
        }

        public long LastRaiseUncalledInCents
        {
            get { return this.lastRaiseUncalledInCents; }
        }

        public long StartingPotAmount
        {
            get { return this.startingPotAmount; }
        }

        public byte PreFlopActionValue
        {
            get { return preFlopActionValue; }
        }

        public long BetAmountInCentsPreFlop
        {
            get { return betAmountInCentsPreFlop; }
        }

        public long RaiseAmountInCentsPreFlop
        {
            get { return raiseAmountInCentsPreFlop; }
        }

        public long CallAmountInCentsPreFlop
        {
            get { return callAmountInCentsPreFlop; }
        }

        public HmPostflopStreet PlayerHandFlop
        {
            get { return playerHandFlop; }
        }

        public HmPostflopStreet PlayerHandTurn
        {
            get { return playerHandTurn; }
        }

        public HmPostflopStreet PlayerHandRiver
        {
            get { return playerHandRiver; }
        }

        public GameInfo GameInfo
        {
            get { return gameInfo; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses maxStreetSeenId after the constructor's clamp, so a record without community cards
        /// reports street 1 here.
        /// </summary>
        public StreetType MaxStreetSeen
        {
            get { return (StreetType)maxStreetSeenId; }
        }

        /// <summary>
        /// Street thresholds on maxStreetSeenId: 2 or more counts as reaching the flop, 3 the turn
        /// and 4 the river, while showdown needs exactly 5.
        /// </summary>
        public bool SawFlop
        {
            get { return maxStreetSeenId >= 2; }
        }

        public bool SawTurn
        {
            get { return maxStreetSeenId >= 3; }
        }

        public bool SawRiver
        {
            get { return maxStreetSeenId >= 4; }
        }

        public bool SawShowdown
        {
            get { return maxStreetSeenId == 5; }
        }

        /// <summary>
        /// Excludes hands where the player was already all-in before this street. It combines the
        /// Saw checks with the AllInOn chain further down.
        /// </summary>
        public bool SawFlopNoAllIn
        {
            get { return SawFlop && !AllInOnPreFlop; }
        }

        public bool SawTurnNoAllIn
        {
            get { return SawTurn && !AllInOnFlopOrEarlier; }
        }

        public bool SawRiverNoAllIn
        {
            get { return SawRiver && !AllInOnTurnOrEarlier; }
        }

        /// <summary>
        /// A net result of exactly zero counts as not won.
        /// </summary>
        public bool WonHand
        {
            get { return NetAmountWonInCents > 0; }
        }

        public bool IsButton
        {
            get
            {
                // Compares the button seat with the player's seat. The constructor copies this
                // result onto each street object it builds.
                return ButtonSeat == SeatNumber;
            }
        }

        /// <summary>
        /// Reads the tournament presence flag. For such records the constructor stops right after
        /// reading the bitmask, so most other fields keep their default values.
        /// </summary>
        public bool IsTournament
        {
            get { return statsBitMask[bTournament]; }
        }

        public StraightDrawType FlopStraightDrawValue
        {
            get
            {
                // A null street means the player never reached it and maps to NoStraightDraw. A
                // stored 255 maps to Unknown, and any other byte is cast straight to the enum. The
                // turn and river versions below follow the same rule.
                if (PlayerHandFlop == null)
                    return StraightDrawType.NoStraightDraw;
                else if (PlayerHandFlop.StraightDrawValue == 255)
                    return StraightDrawType.Unknown;

                return (StraightDrawType)PlayerHandFlop.StraightDrawValue;
            }
        }

        public StraightDrawType TurnStraightDrawValue
        {
            get
            {
                if (PlayerHandTurn == null)
                    return StraightDrawType.NoStraightDraw;
                else if (PlayerHandTurn.StraightDrawValue == 255)
                    return StraightDrawType.Unknown;

                return (StraightDrawType)PlayerHandTurn.StraightDrawValue;
            }
        }

        public StraightDrawType RiverStraightDrawValue
        {
            get
            {
                if (PlayerHandRiver == null)
                    return StraightDrawType.NoStraightDraw;
                else if (PlayerHandRiver.StraightDrawValue == 255)
                    return StraightDrawType.Unknown;

                return (StraightDrawType)PlayerHandRiver.StraightDrawValue;
            }
        }

        public FlushDrawType FlopFlushDrawValue
        {
            get
            {
                // Same three-way mapping as the straight-draw properties: no street gives
                // NoFlushDraw, 255 gives Unknown, and anything else is cast.
                if (PlayerHandFlop == null)
                    return FlushDrawType.NoFlushDraw;
                else if (PlayerHandFlop.FlushDrawValue == 255)
                    return FlushDrawType.Unknown;

                return (FlushDrawType)PlayerHandFlop.FlushDrawValue;
            }
        }

        public FlushDrawType TurnFlushDrawValue
        {
            get
            {
                if (PlayerHandTurn == null)
                    return FlushDrawType.NoFlushDraw;
                else if (PlayerHandTurn.FlushDrawValue == 255)
                    return FlushDrawType.Unknown;

                return (FlushDrawType)PlayerHandTurn.FlushDrawValue;
            }
        }

        public HmStreet PreFlop
        {
            get
            {
                // Builds a new HmStreet from the preflop action byte on every access, so
                // properties that read several PreFlop flags create several instances.
                return new HmStreet(PreFlopActionValue);
            }
        }

        public PreflopActionFacingPlayerType PreFlopActionFacingPlayer
        {
            get { return (PreflopActionFacingPlayerType)PreFlopActionFacingPlayerId; }
        }

        public string PreFlopActionsString
        {
            get { return PreFlop.ActionString; }
        }

        public string FlopActionsString
        {
            get
            {
                // Empty when the flop was not reached. The per-action parsers rely on this to
                // return early before touching PlayerHandFlop.
                return PlayerHandFlop == null ? string.Empty :
                    PlayerHandFlop.ActionString;
            }
        }

        public string TurnActionsString
        {
            get
            {
                return PlayerHandTurn == null ? string.Empty :
                    PlayerHandTurn.ActionString;
            }
        }

        public string RiverActionsString
        {
            get
            {
                return PlayerHandRiver == null ? string.Empty :
                    PlayerHandRiver.ActionString;
            }
        }

        public bool DidPfr
        {
            get
            {
                // Counts any preflop bet or raise amount above zero as a preflop raise. DidVpip
                // also counts calls, and posted blinds count toward neither. Example: a hand with
                // only a 100-cent call gives DidVpip true and DidPfr false.
                return (this.BetAmountInCentsPreFlop + this.RaiseAmountInCentsPreFlop) > 0;
            }
        }

        public bool DidVpip
        {
            get
            {
                return (this.BetAmountInCentsPreFlop + this.RaiseAmountInCentsPreFlop + this.CallAmountInCentsPreFlop) > 0;
            }
        }

        public bool DidSqueeze
        {
            get
            {
                // A facing id of 5 is also accepted by CouldColdCall and CouldSqueeze. Here a
                // squeeze is a preflop Raise flag in that situation.
                if (this.PreFlopActionFacingPlayerId != 5)
                    return false;

                return this.PreFlop.Raise;
            }
        }

        public bool DidColdCall
        {
            get
            {
                // The cold-call window is facing id 4, 5 or 6; inside it, a preflop Call flag
                // counts.
                if (!this.CouldColdCall)
                    return false;

                return this.PreFlop.Call;
            }
        }

        public bool InPositionOnFlop
        {
            get
            {
                // The null check is redundant whenever SawFlop is true, because the constructor
                // always builds the flop object in that case.
                if (!this.SawFlop)
                    return false;

                return (PlayerHandFlop != null) ? PlayerHandFlop.InPosition : false;
            }
        }

        public bool InPositionOnRiver
        {
            get
            {
                // Dereferences PlayerHandRiver without a null check, relying on the constructor
                // building it whenever SawRiver is true.
                if (!this.SawRiver)
                    return false;

                return this.PlayerHandRiver.InPosition;
            }
        }

        public bool No3BetPossibleDueToStackSizes
        {
            get
            {
                // The three-bet and five-bet checks compare the whole preflop mask with 2 and 8,
                // while the four-bet check tests bit 4 with a mask. A mask of 6 therefore counts
                // as blocking four-bets but not three-bets.
                return this.PreFlopSituationalBitmask == 2;
            }
        }

        public bool No4BetPossibleDueToStackSizes
        {
            get
            {
                return (this.PreFlopSituationalBitmask & 4) == 4;
            }
        }

        public bool No5BetPossibleDueToStackSizes
        {
            get
            {
                return this.PreFlopSituationalBitmask == 8;
            }
        }

        public bool NoFlopFirstRaisePossibleDueToStackSizes
        {
            get
            {
                // The postflop limits test single flags of the postflop mask through
                // IsSituationalBitmaskSet: 1 and 2 for the flop, 4 and 8 for the turn, and 16 and
                // 32 for the river.
                return this.IsSituationalBitmaskSet(1);
            }
        }

        public bool NoRiverSecondRaisePossibleDueToStackSizes
        {
            get
            {
                return this.IsSituationalBitmaskSet(32);
            }
        }

        public bool CouldColdCall
        {
            get
            {
                // Facing ids 4, 5 and 6 allow a cold call; every other id, including 0, does not.
                if (this.PreFlopActionFacingPlayerId == 4 || this.PreFlopActionFacingPlayerId == 6)
                    return true;

                return this.PreFlopActionFacingPlayerId == 5;
            }
        }

        public bool CouldThreeBet
        {
            get
            {
                // The stack-size block is checked first, and then only facing ids 4 and 5 allow a
                // three-bet.
                if (this.No3BetPossibleDueToStackSizes)
                    return false;

                if (this.PreFlopActionFacingPlayerId == 4)
                    return true;

                return this.PreFlopActionFacingPlayerId == 5;
            }
        }

        public bool CouldFourBet
        {
            get
            {
                if (this.No4BetPossibleDueToStackSizes)
                    return false;

                // Requires an unraised pot, a first preflop action that is a raise, and a further
                // action after it. Example: preflop string "RC" gives true, while "R" alone gives
                // false.
                if (!this.FacingUnraisedPotPreFlop)
                    return false;

                if (!this.PreFlop.Raise)
                    return false;

                return this.PreFlopActionsString.Length > 1;
            }
        }

        public bool CouldFiveBet
        {
            get
            {
                if (this.No5BetPossibleDueToStackSizes)
                    return false;

                // Delegates to FacingPreFlopFourBet, which needs DidThreeBet and at least two
                // preflop actions.
                return this.FacingPreFlopFourBet;
            }
        }

        public bool CouldSqueeze
        {
            get
            {
                if (this.No3BetPossibleDueToStackSizes)
                    return false;

                return (this.PreFlopActionFacingPlayerId == 5);
            }
        }

        public bool DidThreeBet
        {
            get
            {
                if (!this.CouldThreeBet)
                    return false;

                // Counts a preflop Raise flag only when CouldThreeBet allowed a three-bet.
                return this.PreFlop.Raise;
            }
        }

        public bool DidFourBet
        {
            get
            {
                if (!this.CouldFourBet)
                    return false;

                // DidFourBet and DidFiveBet both read the RaiseRaise flag. They differ only in
                // which Could gate must pass first.
                return this.PreFlop.RaiseRaise;
            }
        }

        public bool DidFiveBet
        {
            get
            {
                if (!this.CouldFiveBet)
                    return false;

                return this.PreFlop.RaiseRaise;
            }
        }

        public StealSituationType StealSituation
        {
            get { return (StealSituationType)this.StealSituationId; }
        }

        public bool FacingUnraisedPotPreFlop
        {
            get
            {
                // Facing ids 1, 2 and 3 count as an unraised pot. CouldFourBet,
                // FacingPreFlopThreeBet and the limp properties all depend on this.
                if (this.PreFlopActionFacingPlayerId == 2 ||
                    this.PreFlopActionFacingPlayerId == 3)
                    return true;

                return this.PreFlopActionFacingPlayerId == 1;
            }
        }

        public bool FacingPreFlopThreeBet
        {
            get
            {
                // Needs an unraised pot, an opening raise by this player, a second action, and a
                // recorded first three-bet position above zero.
                if (!this.FacingUnraisedPotPreFlop)
                    return false;

                if (!this.PreFlop.Raise)
                    return false;

                if (this.PreFlop.NumActions <= 1)
                    return false;

                return (this.FirstThreeBetPositionTypeId > 0);
            }
        }

        public bool FacingSteal
        {
            // Any of the three facing-steal outcomes counts. FacingStealDefended below narrows
            // this to called or raised.
            get { return this.StealSituation == StealSituationType.FacingStealAndRaised || this.StealSituation == StealSituationType.FacingStealAndCalled || this.StealSituation == StealSituationType.FacingStealAndFolded; }
        }

        public bool FacingStealFolded
        {
            get { return this.StealSituation == StealSituationType.FacingStealAndFolded; }
        }

        public bool FacingSqueezeAsRaiser
        {
            get
            {
                // FacingSqueezeDetails is 1 when facing the squeeze as raiser and 2 as caller; any
                // other value matches neither.
                return this.FacingSqueezeDetails == 1;
            }
        }

        public bool FacingSqueezeAsCaller
        {
            get
            {
                return this.FacingSqueezeDetails == 2;
            }
        }

        public bool FacingTurnContinuationBet
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                // Counts as facing a turn continuation bet when the street recorded any of the
                // three responses to it.
                return this.PlayerHandTurn.CalledContinuationBet || this.PlayerHandTurn.FoldedToContinuationBet || this.PlayerHandTurn.RaisedContinuationBet;
            }
        }

        public bool FacingRiverContinuationBet
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.CalledContinuationBet || this.PlayerHandRiver.FoldedToContinuationBet || this.PlayerHandRiver.RaisedContinuationBet;
            }
        }

        public bool FacingStealDefended
        {
            get { return this.StealSituation == StealSituationType.FacingStealAndCalled || this.StealSituation == StealSituationType.FacingStealAndRaised; }
        }

        public bool RaisedTurnContinuationBet
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return this.PlayerHandTurn.RaisedContinuationBet;
            }
        }

        public bool FoldedToRiverContinuationBet
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.FoldedToContinuationBet;
            }
        }

        public bool CalledRiverContinuationBet
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.CalledContinuationBet;
            }
        }

        public bool RaisedRiverContinuationBet
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.RaisedContinuationBet;
            }
        }

        public bool RiverContinuationBetSuccess
        {
            get
            {
                // Needs continuation-bet situation 1 on the river, a maximum street of exactly 4
                // so the hand ended before showdown, and a single river action.
                if (this.PlayerHandRiver == null)
                    return false;
                else if (this.PlayerHandRiver.ContinuationBetSituationID != 1 || this.MaxStreetSeenId != 4)
                    return false;

                return this.PlayerHandRiver.NumActions == 1;
            }
        }

        public bool FoldedToPreFlopThreeBet
        {
            get
            {
                // Within a faced three-bet, the RaiseFold flag decides; CalledPreFlopThreeBet uses
                // RaiseCall the same way.
                if (!this.FacingPreFlopThreeBet)
                    return false;

                return this.PreFlop.RaiseFold;
            }
        }

        public bool CalledPreFlopThreeBet
        {
            get
            {
                if (!this.FacingPreFlopThreeBet)
                    return false;

                return this.PreFlop.RaiseCall;
            }
        }

        public bool CalledPreFlopFourBet
        {
            get
            {
                // After a three-bet with two or more preflop actions, the second action character
                // decides. Example: "RC" counts as calling the four-bet, while "RF" and "RR" match
                // the fold and raise variants.
                if (!this.DidThreeBet)
                    return false;

                if (this.PreFlop.NumActions <= 1)
                    return false;

                return (this.PreFlopActionsString[1] == 'C');

            }
        }

        public bool FlopContinuationBetPossible
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                // Situation ids 1 and 2 count as a possible continuation bet, and only 1 counts as
                // one made (see FlopContinuationBetMade).
                return (this.PlayerHandFlop.ContinuationBetSituationID == 1 ||
                    this.PlayerHandFlop.ContinuationBetSituationID == 2);
            }
        }

        public bool FlopContinuationBetSuccess
        {
            get
            {
                // Success needs exactly one flop action, situation 1, no turn seen, a positive net
                // result and an action string of exactly "B".
                if (this.PlayerHandFlop == null ||
                    this.PlayerHandFlop.NumActions != 1)
                    return false;
                else if (this.PlayerHandFlop.ContinuationBetSituationID != 1 || this.SawTurn || !this.WonHand)
                    return false;

                return this.FlopActionsString == "B";
            }
        }

        public bool TurnContinuationBetSuccess
        {
            get
            {
                // Same test as the flop version, shifted one street: one turn action, situation 1,
                // no river seen, a won hand and exactly "B".
                if (this.PlayerHandTurn == null ||
                    this.PlayerHandTurn.NumActions != 1)
                    return false;
                else if (this.PlayerHandTurn.ContinuationBetSituationID != 1 || this.SawRiver || !this.WonHand)
                    return false;

                return this.TurnActionsString == "B";

            }
        }

        public bool TurnContinuationBetPossible
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return (this.PlayerHandTurn.ContinuationBetSituationID == 1 ||
                    this.PlayerHandTurn.ContinuationBetSituationID == 2);
            }
        }

        public bool FlopContinuationBetMade
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.ContinuationBetSituationID == 1;
            }
        }

        public bool TurnContinuationBetMade
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return (this.PlayerHandTurn.ContinuationBetSituationID == 1);
            }
        }

        public bool RiverContinuationBetMade
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.ContinuationBetSituationID == 1;
            }
        }

        public bool RaisedFlopContinuationBet
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.RaisedContinuationBet;
            }
        }

        public bool FlopFacingRaiseFold
        {
            get
            {
                // Reads the street's BetFold flag; the Call and Raise variants below read BetCall
                // and BetRaise.
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.BetFold;
            }
        }

        public bool FlopFacingBetRaise
        {
            get
            {
                // Requires FlopFacingBet, then counts either a check-raise or a raise as raising
                // the bet.
                if (this.PlayerHandFlop == null || !this.FlopFacingBet)
                    return false;

                return this.PlayerHandFlop.CheckRaise || this.PlayerHandFlop.Raise;
            }
        }

        public bool FlopFacingBet
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                // Four ways count as facing a flop bet. The first is a fold when the player was
                // not first to act and the facing amount for action 0 is above zero. The second is
                // a check followed by more actions. The last two are any call and any raise.
                return (this.PlayerHandFlop.Fold && !this.PlayerHandFlop.FacingUnOpened && this.FlopBetOrRaisedFacingPlayerPerActionInBbs(0) > 0) ||
                        (this.PlayerHandFlop.Check && this.PlayerHandFlop.NumActions > 1) ||
                        (this.PlayerHandFlop.Call) ||
                        (this.PlayerHandFlop.Raise);
            }
        }

        public bool FlopFacingBetFold
        {
            get
            {
                // Folding to a bet covers both a plain fold and a check-fold, but only after
                // FlopFacingBet passed.
                if (this.PlayerHandFlop == null || !this.FlopFacingBet)
                    return false;

                return this.PlayerHandFlop.Fold || this.PlayerHandFlop.CheckFold;
            }
        }

        public bool FlopFacingBetCall
        {
            get
            {
                if (this.PlayerHandFlop == null || !this.FlopFacingBet)
                    return false;

                return this.PlayerHandFlop.Call || this.PlayerHandFlop.CheckCall;
            }
        }

        public bool FlopFacingRaiseCall
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.BetCall;
            }
        }

        public bool FlopFacingRaiseRaise
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.BetRaise;
            }
        }

        public bool FlopHappened
        {
            // Uses the community card count, not maxStreetSeenId, so it reflects the board rather
            // than how far this player got.
            get { return this.CommunityCards.Length >= 3; }
        }

        public bool TurnFacingBetCall
        {
            get
            {
                if (this.PlayerHandTurn == null || !this.TurnFacingBet)
                    return false;

                return this.PlayerHandTurn.Call || this.PlayerHandTurn.CheckCall;
            }
        }

        public bool RiverFacingBetCall
        {
            get
            {
                if (this.PlayerHandRiver == null || !this.RiverFacingBet)
                    return false;

                return this.PlayerHandRiver.Call || this.PlayerHandRiver.CheckCall;
            }
        }

        public bool OutOfPositionOnFlop
        {
            get
            {
                if (!this.SawFlop)
                    return false;

                // Dereferences PlayerHandFlop directly; SawFlop being true guarantees the
                // constructor created it. The turn and river versions rely on the same rule.
                return this.PlayerHandFlop.OutOfPosition;
            }
        }

        public bool OutOfPositionOnTurn
        {
            get
            {
                if (!this.SawTurn)
                    return false;

                return this.PlayerHandTurn.OutOfPosition;
            }
        }

        public bool OutOfPositionOnRiver
        {
            get
            {
                if (!this.SawRiver)
                    return false;

                return this.PlayerHandRiver.OutOfPosition;
            }
        }

        public bool FoldedToFlopContinuationBet
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.FoldedToContinuationBet;
            }
        }

        public bool FoldedToTurnContinuationBet
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return this.PlayerHandTurn.FoldedToContinuationBet;
            }
        }

        public bool FoldedToPreFlopFiveBet
        {
            get
            {
                // After this player four-bet, the RaiseRaiseFold flag decides;
                // CalledPreFlopFiveBet uses RaiseRaiseCall.
                if (!this.DidFourBet)
                    return false;

                return this.PreFlop.RaiseRaiseFold;
            }
        }

        public bool CalledTurnContinuationBet
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return this.PlayerHandTurn.CalledContinuationBet;
            }
        }

        public bool FoldedToPreFlopFourBet
        {
            get
            {
                if (!this.DidThreeBet)
                    return false;

                if (this.PreFlop.NumActions <= 1)
                    return false;

                return (this.PreFlopActionsString[1] == 'F');
            }
        }

        public bool CalledFlopContinuationBet
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.CalledContinuationBet;
            }
        }

        public bool FacingFlopContinuationBet
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.CalledContinuationBet || this.PlayerHandFlop.FoldedToContinuationBet || this.PlayerHandFlop.RaisedContinuationBet;
            }
        }

        public long BigBlindInCents
        {
            // Falls back to 2 cents when GameInfo is null, so ratios built on it never divide by
            // zero.
            get { return (this.GameInfo == null) ? 2 : this.GameInfo.BigBlindInCents; }
        }

        public decimal HandBigBlindSize
        {
            // Converts cents to dollars, e.g. 200 cents gives 2.00.
            get { return (decimal)this.BigBlindInCents / 100; }
        }

        public long FlopBetAmountInCents
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return 0;

                return this.PlayerHandFlop.BetAmountInCents;
            }
        }

        public long TurnBetAmountInCents
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return 0;

                return this.PlayerHandTurn.BetAmountInCents;
            }
        }

        public long RiverCallAmountInCents
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return 0;

                return this.PlayerHandRiver.CallAmountInCents;
            }
        }

        public long RiverBetAmountInCents
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return 0;

                return this.PlayerHandRiver.BetAmountInCents;
            }
        }

        public long PreFlopCallAmountInCents
        {
            get { return this.CallAmountInCentsPreFlop; }
        }

        public short PokerSite
        {
            get { return this.PokerSiteId; }
        }

        public PositionType Position
        {
            get { return (PositionType)this.PositionTypeId; }
        }

        public string HoleCards
        {
            get
            {
                String result = string.Empty;

                // Sorts the stored hole cards in place first, so the string and the fields show
                // the same order. Then it appends the text of each card that is not 255.
                EnsureHoleCardsSorted();

                if (holeCard1 != 255)
                    result += new Card(holeCard1).ToString();

                if (holeCard2 != 255)
                    result += new Card(holeCard2).ToString();

                if (holeCard3 != 255)
                    result += new Card(holeCard3).ToString();

                if (holeCard4 != 255)
                    result += new Card(holeCard4).ToString();

                return result;
            }
        }

        /// <summary>
        /// Returns the NetAmountWonInCents in BBs
        /// </summary>
        public decimal NetBigBlindsWon
        {
            get
            {
                // Example: a net 500 cents with a 200-cent big blind gives 2.5 big blinds.
                if (this.BigBlindInCents <= 0)
                    return 0;

                return (decimal)this.NetAmountWonInCents / this.BigBlindInCents;
            }
        }

        /// <summary>
        /// In dollars
        /// </summary>
        public decimal NetAmountWon
        {
            get { return (decimal)this.NetAmountWonInCents / 100; }
        }

        public StreetType StreetWentAllIn
        {
            get { return (StreetType)this.StreetWentAllInId; }
        }

        public int StreetWentAllInAsInt
        {
            get { return this.StreetWentAllInId; }
        }

        public bool AllInOnPreFlop
        {
            // Compares against the StreetType the record stored; the OrEarlier properties below
            // chain these checks street by street.
            get { return this.StreetWentAllIn == StreetType.Preflop; }
        }

        public bool AllInOnFlop
        {
            get { return this.StreetWentAllIn == StreetType.Flop; }
        }

        public bool AllInOnTurn
        {
            get { return StreetWentAllIn == StreetType.Turn; }
        }

        public bool AllInOnFlopOrEarlier
        {
            get
            {
                if (AllInOnPreFlop)
                    return true;

                return AllInOnFlop;
            }
        }

        public bool AllInOnTurnOrEarlier
        {
            get
            {
                if (AllInOnFlopOrEarlier)
                    return true;

                return AllInOnTurn;
            }
        }

        public GameType HandPokerGame
        {
            // With no GameInfo, HoldemNL and currency id 0 are reported as defaults.
            get { return (this.GameInfo == null) ? GameType.HoldemNL : this.GameInfo.GameType; }
        }

        public int HandCurrencyAsInt
        {
            get { return this.GameInfo == null ? 0 : this.GameInfo.CurrencyTypeId; }
        }

        public CurrencyType HandCurrency
        {
            get { return (CurrencyType)HandCurrencyAsInt; }
        }

        public short FirstThreeBetPositionType
        {
            get { return (short)this.firstThreeBetPositionTypeId; }
        }

        #region FlopPlayerActionAmountInBbs
        /// <summary>
        /// Reads the player's flop action amounts in big blinds. Piece 2 of the flop string values
        /// is split on '|' and the entry at actionIndex is parsed. Example: piece "1.5|4" with
        /// actionIndex 1 gives 4.0.
        /// </summary>
        public double FlopPlayerActionAmountInBbs(int actionIndex)
        {
            // The action-string length check comes first, so when the flop object is null the
            // empty action string already returns 0 for any index of 0 or more, before
            // StringValueSplits dereferences the flop object.
            if ((this.FlopActionsString.Length - 1) < actionIndex ||
                this.PlayerHandFlop == null ||
                this.StringValueSplits.Length <= 2 || this.StringValueSplits[2] == string.Empty)
                return 0;

            double result;
            try
            {
                // Parsed with the en-US culture so a dot is always the decimal separator, whatever
                // the machine's locale.
                result = double.Parse(this.StringValueSplits[2].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));
            }
            catch
            {
                // Any failure, such as an index past the last '|' entry or text that is not a
                // number, is turned into 0.
                result = 0;
            }

            return result;
        }
        #endregion FlopPlayerActionAmountInBbs

        #region FlopBetOrRaisedFacingPlayerPerActionInBbs
        /// <summary>
        /// Reads the amount the player faced per flop action, in big blinds, from piece 1 of the
        /// flop string values. The guards and parsing are the same as in
        /// FlopPlayerActionAmountInBbs.
        /// </summary>
        public double FlopBetOrRaisedFacingPlayerPerActionInBbs(int actionIndex)
        {
            if ((this.FlopActionsString.Length - 1) < actionIndex ||
                this.PlayerHandFlop == null ||
                this.StringValueSplits.Length <= 1 || this.StringValueSplits[1] == string.Empty)
                return 0;

            double result;
            try
            {
                result = double.Parse(this.StringValueSplits[1].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));
            }
            catch
            {
                result = 0;
            }

            return result;
        }
        #endregion FlopBetOrRaisedFacingPlayerPerActionInBbs

        #region TurnBetOrRaisedFacingPlayerPerActionInBbs
        public double TurnBetOrRaisedFacingPlayerPerActionInBbs(int actionIndex)
        {
            // Checks the turn object before the action-string length, then reads piece 1 of the
            // turn string values.
            if (this.PlayerHandTurn == null ||
                (this.TurnActionsString.Length - 1) < actionIndex ||
                this.StringValueSplits1.Length <= 1 || this.StringValueSplits1[1] == "")
                return 0;

            double result;
            try
            {
                result = double.Parse(this.StringValueSplits1[1].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));
            }
            catch
            {
                result = 0;
            }

            return result;

        }
        #endregion TurnBetOrRaisedFacingPlayerPerActionInBbs

        #region RiverBetOrRaisedFacingPlayerPerActionInBbs
        public double RiverBetOrRaisedFacingPlayerPerActionInBbs(int actionIndex)
        {
            // Same as the turn version, but for piece 1 of the river string values.
            if (this.PlayerHandRiver == null ||
                (this.RiverActionsString.Length - 1) < actionIndex ||
                this.StringValueSplits2.Length <= 1 || this.StringValueSplits2[1] == string.Empty)
                return 0;

            double result;
            try
            {
                result = double.Parse(this.StringValueSplits2[1].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));
            }
            catch
            {
                result = 0;
            }

            return result;
        }
        #endregion RiverBetOrRaisedFacingPlayerPerActionInBbs

        #region RiverPlayerActionAmountInBbs
        public double RiverPlayerActionAmountInBbs(int actionIndex)
        {
            // Reads the player's river action amounts from piece 2 of the river string values,
            // with the same guards as the facing-amount reader.
            if (this.PlayerHandRiver == null ||
                (this.RiverActionsString.Length - 1) < actionIndex ||
                this.StringValueSplits2.Length <= 2 || this.StringValueSplits2[2] == string.Empty)
                return 0;

            double result;
            try
            {
                result = double.Parse(this.StringValueSplits2[2].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));
            }
            catch
            {
                result = 0;
            }

            return result;
        }
        #endregion RiverPlayerActionAmountInBbs

        #region FlopPotSizesPerActionInBbs
        /// <summary>
        /// Reads pot sizes per flop action, in big blinds, from piece 0 of the flop string values.
        /// </summary>
        public double FlopPotSizesPerActionInBbs(int actionIndex)
        {
            if ((this.FlopActionsString.Length - 1) < actionIndex ||
                this.PlayerHandFlop == null ||
                this.StringValueSplits.Length == 0 || this.StringValueSplits[0] == string.Empty)
                return 0;

            double result;
            try
            {
                var temp = double.Parse(this.StringValueSplits[0].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));

                // For the first action, the amount faced is taken off the stored value. Example: a
                // stored 6.0 while facing 2.0 gives a pot of 4.0 before that bet. Later actions
                // are returned unchanged.
                result = actionIndex == 0 ? temp - this.FlopBetOrRaisedFacingPlayerPerActionInBbs(0) : temp;
            }
            catch
            {
                result = 0;
            }

            return result;
        }
        #endregion FlopPotSizesPerActionInBbs

        #region RiverPotSizesPerActionInBbs
        public double RiverPotSizesPerActionInBbs(int actionIndex)
        {
            if ((this.RiverActionsString.Length - 1) < actionIndex ||
                this.PlayerHandRiver == null ||
                this.StringValueSplits2.Length == 0 || this.StringValueSplits2[0] == string.Empty)
                return 0;

            double result;
            try
            {
                var temp = double.Parse(this.StringValueSplits2[0].Split('|')[actionIndex],
                    CultureInfo.GetCultureInfo("en-US"));

                // Same adjustment for the river: action 0 has the facing amount from
                // RiverBetOrRaisedFacingPlayerPerActionInBbs(0) subtracted.
                result = actionIndex == 0 ? temp - this.RiverBetOrRaisedFacingPlayerPerActionInBbs(0) : temp;
            }
            catch
            {
                result = 0;
            }

            return result;
        }
        #endregion RiverPotSizesPerActionInBbs

        public bool BetOrRaisedFlop
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.BetOrRaised;
            }
        }

        public bool RiverActionBet
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.Bet;
            }
        }

        public bool RaisedPreFlopThreeBet
        {
            get
            {
                if (!this.FacingPreFlopThreeBet)
                    return false;

                return this.PreFlop.RaiseRaise;
            }
        }

        public bool RaisedPreFlopFourBet
        {
            get
            {
                if (!this.DidThreeBet)
                    return false;

                if (this.PreFlop.NumActions <= 1)
                    return false;

                // After a three-bet, a second preflop action of 'R' counts as raising the
                // four-bet.
                return (this.PreFlopActionsString[1] == 'R');
            }
        }

        public short FlopMadeBetPctOfPot
        {
            get
            {
                // The SawFlop check short-circuits before PlayerHandFlop is dereferenced.
                if (!this.SawFlop || !this.PlayerHandFlop.Bet)
                    return 0;

                var tempBetAmountInBbs = this.FlopPlayerActionAmountInBbs(0);

                if (tempBetAmountInBbs <= 0)
                    return 0;

                var tempPotSize = this.FlopPotSizesPerActionInBbs(0);

                // Bet as a percentage of the pot before it, truncated by the cast. Example: a 3 BB
                // bet into a 4 BB pot gives 75.
                return (short)((tempBetAmountInBbs * 100) / tempPotSize);
            }
        }

        public short RiverMadeBetPctOfPot
        {
            get
            {
                if (!this.SawRiver || !this.RiverActionBet)
                    return 0;

                var tempBetAmountInBbs = this.RiverPlayerActionAmountInBbs(0);

                if (tempBetAmountInBbs <= 0)
                    return 0;

                var tempPotSize = this.RiverPotSizesPerActionInBbs(0);

                // Same calculation for the river using the river amount and pot readers. Example:
                // 5 BB into 10 BB gives 50.
                return (short)((tempBetAmountInBbs * 100) / tempPotSize);
            }
        }

        public short RiverStackToPotRatio
        {
            get
            {
                // A non-positive turn pot returns -1 as the marker for "no ratio".
                if (this.PotSizeAfterTurnInCents <= 0)
                    return -1;

                // Money left before the river is the starting stack minus every preflop amount,
                // including posts, and the flop and turn bets, raises and calls. Streets not
                // reached contribute 0.
                var tempMoneyLeft = this.StackSizeInCents -
                    this.BetAmountInCentsPreFlop -
                    this.RaiseAmountInCentsPreFlop -
                    this.CallAmountInCentsPreFlop -
                    this.PostAmountInCentsPreFlop -
                    (this.PlayerHandFlop == null ? 0 : this.PlayerHandFlop.BetPlusRaiseAmountInCents) -
                    (this.PlayerHandFlop == null ? 0 : this.PlayerHandFlop.CallAmountInCents) -
                    (this.PlayerHandTurn == null ? 0 : this.PlayerHandTurn.BetPlusRaiseAmountInCents) -
                    (this.PlayerHandTurn == null ? 0 : this.PlayerHandTurn.CallAmountInCents);

                // Integer division truncates. Example: 6000 cents left against a 4000-cent pot
                // gives 1.
                return (short)(tempMoneyLeft / this.PotSizeAfterTurnInCents);
            }
        }

        public string GameTypeDescription
        {
            get { return (this.GameInfo == null) ? string.Empty : this.GameInfo.GameTypeDescription; }
        }

        public int GameTypeId
        {
            get { return (this.GameInfo == null) ? 0 : this.GameInfo.GameTypeId; }
        }

        public MadeHandType FlopMadeHandValue
        {
            get
            {
                // A missing street or a stored 255 both give Unknown; the Turn and River versions
                // apply the same rule.
                if (PlayerHandFlop == null || PlayerHandFlop.MadeHandValue == 255)
                    return MadeHandType.Unknown;

                return (MadeHandType)PlayerHandFlop.MadeHandValue;
            }
        }

        public MadeHandType TurnMadeHandValue
        {
            get
            {
                if (PlayerHandTurn == null || PlayerHandTurn.MadeHandValue == 255)
                    return MadeHandType.Unknown;

                return (MadeHandType)PlayerHandTurn.MadeHandValue;
            }
        }

        public MadeHandType RiverMadeHandValue
        {
            get
            {
                if (PlayerHandRiver == null || PlayerHandRiver.MadeHandValue == 255)
                    return MadeHandType.Unknown;

                return (MadeHandType)PlayerHandRiver.MadeHandValue;
            }
        }

        public short[] FlopCardsAsIntArray
        {
            get
            {
                // Returns null rather than an empty array when fewer than three community cards
                // exist; BoardCards tests for that null.
                if (this.CommunityCards == null || this.CommunityCards.Length < 3)
                    return null;

                return new short[] { this.CommunityCards[0], this.CommunityCards[1], this.CommunityCards[2] };
            }
        }

        public short[] HoleCardsAsIntArray
        {
            get
            {
                // Sorts first, then returns four cards when a fourth exists, two when a second
                // exists, and otherwise an empty array.
                this.EnsureHoleCardsSorted();

                if (this.HoleCard4 != 255)
                    return new short[] { this.HoleCard1, this.HoleCard2, this.HoleCard3, this.HoleCard4 };

                if (this.HoleCard2 != 255)
                    return new short[] { this.HoleCard1, this.HoleCard2 };

                return new short[0];
            }
        }

        public PositionType FirstRaiserPositionType
        {
            get { return (PositionType)this.FirstRaiserPositionTypeId; }
        }

        public bool FacingPreFlopFourBet
        {
            get
            {
                // Facing a four-bet means this player three-bet and then acted again preflop.
                if (!this.DidThreeBet)
                    return false;

                return this.PreFlop.NumActions > 1;
            }
        }

        public bool FacingPreFlopFiveBet
        {
            get
            {
                // Facing a five-bet needs DidFourBet and more than two preflop actions.
                if (!this.DidFourBet)
                    return false;

                return this.PreFlop.NumActions > 2;
            }
        }

        public bool CalledPreFlopFiveBet
        {
            get
            {
                if (!this.DidFourBet)
                    return false;

                return this.PreFlop.RaiseRaiseCall;
            }
        }

        public bool RiverContinuationBetPossible
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return (this.PlayerHandRiver.ContinuationBetSituationID == 1 ||
                    this.PlayerHandRiver.ContinuationBetSituationID == 2);
            }
        }

        public decimal StackSize
        {
            get { return (decimal)this.StackSizeInCents / 100; }
        }

        public double StackSizeInBbs
        {
            get
            {
                return StackSizeInBb;
            }
        }

        public double StackSizeInBb
        {
            // shouldn't happen, but just in case
            get
            {
                // Guards the division. Example: 5000 cents with a 200-cent big blind gives 25.0.
                if (this.BigBlindInCents <= 0)
                    return 0;

                return (double)this.StackSizeInCents / this.BigBlindInCents;
            }
        }

        public bool FlopFacingRaise
        {
            get
            {
                // Facing a raise on a street means the first action was a bet and more actions
                // followed. The turn and river versions use the same rule.
                if (this.PlayerHandFlop == null)
                    return false;

                if (!this.PlayerHandFlop.Bet)
                    return false;

                return this.PlayerHandFlop.NumActions > 1;
            }
        }

        public bool RiverFacingRaise
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                if (!this.PlayerHandRiver.Bet)
                    return false;

                return this.PlayerHandRiver.NumActions > 1;
            }
        }


        public bool RiverFacingRaiseCall
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.BetCall;
            }
        }

        public bool RiverFacingRaiseFold
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.BetFold;
            }
        }

        public bool RiverFacingRaiseRaise
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.BetRaise;
            }
        }

        public bool RiverFacingBet
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                // Same four-way test as FlopFacingBet, using the river object and the river
                // facing-amount reader.
                return (this.PlayerHandRiver.Fold && !this.PlayerHandRiver.FacingUnOpened && this.RiverBetOrRaisedFacingPlayerPerActionInBbs(0) > 0) ||
                        (this.PlayerHandRiver.Check && this.PlayerHandRiver.NumActions > 1) ||
                        (this.PlayerHandRiver.Call) ||
                        (this.PlayerHandRiver.Raise);
            }
        }

        public bool RiverFacingBetFold
        {
            get
            {
                if (this.PlayerHandRiver == null || !this.RiverFacingBet)
                    return false;

                return (this.PlayerHandRiver.Fold || this.PlayerHandRiver.CheckFold);
            }
        }

        public bool RiverFacingBetRaise
        {
            get
            {
                if (this.PlayerHandRiver == null || !this.RiverFacingBet)
                    return false;

                return this.PlayerHandRiver.CheckRaise || this.PlayerHandRiver.Raise;
            }
        }

        public int NumberOfPlayersSawFlop
        {
            get { return this.NumberOfPlayersOnFlop; }
        }

        public int NumberOfPlayersSawTurn
        {
            get { return this.NumberOfPlayersOnTurn; }
        }

        public int NumberOfPlayersSawRiver
        {
            get { return this.NumberOfPlayersOnRiver; }
        }

        public string StakesString
        {
            get
            {
                return (this.GameInfo == null) ? string.Empty : this.GameInfo.GameTypeDescription;
            }
        }

        public short TurnCard
        {
            get
            {
                // Returns -1 when the board has no fourth card; RiverCard uses index 4 the same
                // way, and BoardCards treats -1 as absent.
                if (this.CommunityCards.Length < 4)
                    return -1;

                return this.CommunityCards[3];
            }
        }

        public short RiverCard
        {
            get
            {
                if (this.CommunityCards.Length < 5)
                    return -1;

                return this.CommunityCards[4];
            }
        }

        public long EvDifferenceInCents
        {
            get
            {
                // Returns 0 unless an all-in street was recorded and the equity is not the -1000
                // marker. Otherwise the all-in expected value minus the actual net. Example: 1200
                // expected and 800 won give 400.
                if (StreetWentAllIn == StreetType.NoStreetType ||
                    EquityPctWhenAllIn == -1000)
                    return 0;

                return this.SklanskyBucksInCents - this.NetAmountWonInCents;
            }
        }

        public int FlopMadeHandValueAsInt
        {
            get { return (int)this.FlopMadeHandValue; }
        }

        public int TurnMadeHandValueAsInt
        {
            get { return (int)this.TurnMadeHandValue; }
        }

        public int RiverMadeHandValueAsInt
        {
            get { return (int)this.RiverMadeHandValue; }
        }

        public bool NoPfrPossibleDueToStackSizes
        {
            get { return this.PreFlopSituationalBitmask == 1; }
        }

        public bool NoRiverFirstRaisePossibleDueToStackSizes
        {
            get { return this.IsSituationalBitmaskSet(16); }
        }

        public bool IsHandPlayable
        {
            // A facing id of 0 counts as not playable; every other id counts as playable.
            get { return this.PreFlopActionFacingPlayerId != 0; }
        }

        public bool CallRiver
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.Call || this.PlayerHandRiver.CheckCall;
            }
        }

        public decimal TotalAmountWagered
        {
            get
            {
                // Adds every preflop and postflop amount this player put in, including posts, and
                // converts the total to dollars. Example: 100 posted, 300 called preflop and 400
                // bet on the flop give 8.00.
                return (decimal)(this.BetAmountInCentsPreFlop + this.RaiseAmountInCentsPreFlop +
                    this.CallAmountInCentsPreFlop + this.PostAmountInCentsPreFlop +
                    (this.PlayerHandFlop == null ? 0 : this.PlayerHandFlop.CallAmountInCents + this.PlayerHandFlop.BetPlusRaiseAmountInCents) +
                    (this.PlayerHandTurn == null ? 0 : this.PlayerHandTurn.CallAmountInCents + this.PlayerHandTurn.BetPlusRaiseAmountInCents) +
                    (this.PlayerHandRiver == null ? 0 : this.PlayerHandRiver.CallAmountInCents + this.PlayerHandRiver.BetPlusRaiseAmountInCents)) / 100;
            }
        }

        public bool BetTurn
        {
            get
            {
                // Relies on TurnActionsString being empty when the turn was not reached, so
                // StartsWith returns false.
                return this.TurnActionsString.StartsWith("B");
            }
        }

        public bool BetRiver
        {
            get
            {
                return this.RiverActionsString.StartsWith("B");
            }
        }

        public bool PreFlopCallFirst
        {
            get
            {
                return this.PreFlop.Call;
            }
        }

        public bool CheckFlop
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.Check;
            }
        }

        public bool CheckRaiseFlop
        {
            get
            {
                // Action strings use 'K' for check; a "KR" prefix means check then raise, while
                // "KF" and "KC" elsewhere must match the whole string.
                return this.FlopActionsString.StartsWith("KR");
            }
        }

        public bool CheckRaiseTurn
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.ActionString.StartsWith("KR");
            }
        }

        public bool CheckFoldFlop
        {
            get
            {
                return this.PlayerHandFlop == null ? false : this.PlayerHandFlop.ActionString == "KF";
            }
        }

        public bool CheckCallFlop
        {
            get
            {
                return this.PlayerHandFlop == null ? false : this.PlayerHandFlop.ActionString == "KC";
            }
        }

        public bool CheckFoldTurn
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.ActionString == "KF";
            }
        }

        public bool CheckCallTurn
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.ActionString == "KC";
            }
        }

        public bool CheckRiver
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.Check;
            }
        }

        public bool CheckFoldRiver
        {
            get
            {
                return this.PlayerHandRiver == null ? false : this.PlayerHandRiver.ActionString == "KF";
            }
        }

        public bool CheckCallRiver
        {
            get
            {
                return this.PlayerHandRiver == null ? false : this.PlayerHandRiver.ActionString == "KC";
            }
        }

        public bool NoFlopSecondRaisePossibleDueToStackSizes
        {
            get { return this.IsSituationalBitmaskSet(2); }
        }

        public decimal ExpectedAllInEarningsForHand
        {
            get
            {
                return (decimal)this.SklanskyBucksInCents / 100;
            }
        }

        public decimal PostAmountPreFlop
        {
            get { return (decimal)this.PostAmountInCentsPreFlop / 100; }
        }

        public bool CheckRaiseRiver
        {
            get
            {
                return this.PlayerHandRiver == null ? false : this.PlayerHandRiver.ActionString.StartsWith("KR");
            }
        }

        public string FirstRaiserPlayerName
        {
            get
            {
                // Has no length check, unlike WinningPlayerName. A payload with fewer than two
                // pieces makes the array index throw IndexOutOfRangeException.
                return this.HandStringValueSplits[1];
            }
        }

        public bool TurnFacingRaise
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                if (!this.PlayerHandTurn.Bet)
                    return false;

                return this.PlayerHandTurn.NumActions > 1;
            }
        }

        public bool TurnFacingRaiseCall
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.BetCall;
            }
        }

        public bool TurnFacingBet
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return (this.PlayerHandTurn.Fold && !this.PlayerHandTurn.FacingUnOpened && this.TurnBetOrRaisedFacingPlayerPerActionInBbs(0) > 0) ||
                        (this.PlayerHandTurn.Check && this.PlayerHandTurn.NumActions > 1) ||
                        (this.PlayerHandTurn.Call) ||
                        (this.PlayerHandTurn.Raise);
            }
        }

        public bool TurnFacingRaiseFold
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.BetFold;
            }
        }

        public bool TurnFacingRaiseRaise
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.BetRaise;
            }
        }

        public bool TurnFacingBetRaise
        {
            get
            {
                if (this.PlayerHandTurn == null || !this.TurnFacingBet)
                    return false;

                return (this.PlayerHandTurn.CheckRaise) || (this.PlayerHandTurn.Raise);
            }
        }

        public bool TurnFacingBetFold
        {
            get
            {
                if (this.PlayerHandTurn == null || !this.TurnFacingBet)
                    return false;

                return (this.PlayerHandTurn.Fold || this.PlayerHandTurn.CheckFold);
            }
        }

        public string FirstThreeBetPlayerName
        {
            get
            {
                return this.HandStringValueSplits[2];
            }
        }

        public bool NoTurnSecondRaisePossibleDueToStackSizes
        {
            get { return this.IsSituationalBitmaskSet(8); }
        }

        public bool NoTurnFirstRaisePossibleDueToStackSizes
        {
            get { return this.IsSituationalBitmaskSet(4); }
        }

        public bool InPositionOnTurn
        {
            get
            {
                if (!this.SawTurn)
                    return false;

                return this.PlayerHandTurn.InPosition;
            }
        }

        public bool CheckTurn
        {
            get
            {
                return this.PlayerHandTurn == null ? false : this.PlayerHandTurn.Check;
            }
        }

        public bool TurnRaiseVsCheckRaise
        {
            get
            {
                // Needs the street to be marked as facing a check-raise and a second action. The
                // second character of the action string then decides raise, call or fold, and the
                // flop and river versions do the same.
                if (this.PlayerHandTurn == null || !this.PlayerHandTurn.FacingCheckRaise)
                    return false;

                if (this.PlayerHandTurn.NumActions <= 1)
                    return false;

                return (this.PlayerHandTurn.ActionString[1] == 'R');
            }
        }

        public bool TurnCallVsCheckRaise
        {
            get
            {
                if (this.PlayerHandTurn == null || !this.PlayerHandTurn.FacingCheckRaise)
                    return false;

                if (this.PlayerHandTurn.NumActions <= 1)
                    return false;

                return (this.PlayerHandTurn.ActionString[1] == 'C');
            }
        }

        public bool TurnFoldVsCheckRaise
        {
            get
            {
                if (this.PlayerHandTurn == null || !this.PlayerHandTurn.FacingCheckRaise)
                    return false;

                if (this.PlayerHandTurn.NumActions <= 1)
                    return false;

                return (this.PlayerHandTurn.ActionString[1] == 'F');
            }
        }

        public bool RiverRaiseVsCheckRaise
        {
            get
            {
                if (this.PlayerHandRiver == null || !this.PlayerHandRiver.FacingCheckRaise)
                    return false;

                if (this.PlayerHandRiver.NumActions <= 1)
                    return false;

                return (this.PlayerHandRiver.ActionString[1] == 'R');
            }
        }

        public bool RiverFoldVsCheckRaise
        {
            get
            {
                if (this.PlayerHandRiver == null || !this.PlayerHandRiver.FacingCheckRaise)
                    return false;

                if (this.PlayerHandRiver.NumActions <= 1)
                    return false;

                return (this.PlayerHandRiver.ActionString[1] == 'F');
            }
        }

        public bool RiverCallVsCheckRaise
        {
            get
            {
                if (this.PlayerHandRiver == null || !this.PlayerHandRiver.FacingCheckRaise)
                    return false;

                if (this.PlayerHandRiver.NumActions <= 1)
                    return false;

                return (this.PlayerHandRiver.ActionString[1] == 'C');
            }
        }

        public bool FlopRaiseVsCheckRaise
        {
            get
            {
                if (this.PlayerHandFlop == null || !this.PlayerHandFlop.FacingCheckRaise)
                    return false;

                if (this.PlayerHandFlop.NumActions <= 1)
                    return false;

                return (this.PlayerHandFlop.ActionString[1] == 'R');
            }
        }

        public bool FlopCallVsCheckRaise
        {
            get
            {
                if (this.PlayerHandFlop == null || !this.PlayerHandFlop.FacingCheckRaise)
                    return false;

                if (this.PlayerHandFlop.NumActions <= 1)
                    return false;

                return (this.PlayerHandFlop.ActionString[1] == 'C');
            }
        }

        public bool FlopFoldVsCheckRaise
        {
            get
            {
                if (this.PlayerHandFlop == null || !this.PlayerHandFlop.FacingCheckRaise)
                    return false;

                if (this.PlayerHandFlop.NumActions <= 1)
                    return false;

                return (this.PlayerHandFlop.ActionString[1] == 'F');
            }
        }

        public bool OpponentCheckedTurnContinuationBetAndPlayerIsInPosition
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                // Continuation-bet situation 7 is read as "in position" and 6 as "out of position"
                // by these properties.
                return this.PlayerHandTurn.ContinuationBetSituationID == 7;
            }
        }

        public bool OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.ContinuationBetSituationID == 6;
            }
        }

        public bool OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition
        {
            get
            {
                if (this.PlayerHandTurn == null)
                    return false;

                return this.PlayerHandTurn.ContinuationBetSituationID == 6;
            }
        }

        public bool OpponentCheckedRiverContinuationBetAndPlayerIsInPosition
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                return this.PlayerHandRiver.ContinuationBetSituationID == 7;
            }
        }

        public bool OpponentCheckedFlopContinuationBetAndPlayerIsInPosition
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                return this.PlayerHandFlop.ContinuationBetSituationID == 7;
            }
        }

        public bool BetFlop
        {
            get
            {
                return this.PlayerHandFlop == null ? false : this.PlayerHandFlop.ActionString.StartsWith("B");
            }
        }

        public long FinalPotSizeInCents
        {
            get
            {
                // Computed once: the largest of the four pot snapshots and the absolute net
                // result, then cached. Example: pots 400, 900, 0 and 0 with a net of -1000 give
                // 1000.
                if (!this.finalPotSizeInCents.HasValue)
                {
                    long tempPotSize = 0;

                    if (this.PotSizeAfterRiverInCents > tempPotSize)
                        tempPotSize = this.PotSizeAfterRiverInCents;
                    if (this.PotSizeAfterTurnInCents > tempPotSize)
                        tempPotSize = this.PotSizeAfterTurnInCents;
                    if (this.PotSizeAfterFlopInCents > tempPotSize)
                        tempPotSize = this.PotSizeAfterFlopInCents;
                    if (this.PotSizeAfterPreFlopInCents > tempPotSize)
                        tempPotSize = this.PotSizeAfterPreFlopInCents;
                    if (Math.Abs(this.NetAmountWonInCents) > tempPotSize)
                        tempPotSize = Math.Abs(this.NetAmountWonInCents);

                    this.finalPotSizeInCents = tempPotSize;
                }

                return (long)this.finalPotSizeInCents;
            }
        }

        public decimal PotSizeAfterRiver
        {
            get { return (decimal)this.PotSizeAfterRiverInCents / 100; }
        }

        public int TableSize
        {
            get { return (this.GameInfo == null) ? 0 : this.GameInfo.TableSize; }
        }

        public string TableName
        {
            // Looks up the table by PokerTableId in PokerManager.Instance. Only a null dictionary
            // is handled, so an id missing from it throws KeyNotFoundException.
            get { return (PokerManager.Instance.PokerTablesById == null) ? string.Empty : PokerManager.Instance.PokerTablesById[this.PokerTableId].TableName; }
        }

        public decimal AccurateRakeAmount
        {
            get
            {
                // Gives the same value as RakeAmount: rake cents converted to dollars.
                return (decimal)this.RakeAmountInCents / 100;
            }
        }

        public decimal RakeAmount
        {
            get { return (decimal)this.RakeAmountInCents / 100; }
        }

        public bool RiverCheckRaiseOccured
        {
            get
            {
                if (this.PlayerHandRiver == null)
                    return false;

                // Counts a river check-raise when the street's SituationID is 1.
                return this.PlayerHandRiver.SituationID == 1;
            }
        }

        public bool PreFlopLimpCall
        {
            get
            {
                // Limp follow-ups only apply in an unraised pot; the CallCall, CallFold and
                // CallRaise flags pick the response.
                if (!this.FacingUnraisedPotPreFlop)
                    return false;

                return this.PreFlop.CallCall;
            }
        }

        public bool PreFlopLimpFold
        {
            get
            {
                if (!this.FacingUnraisedPotPreFlop)
                    return false;

                return this.PreFlop.CallFold;
            }
        }

        public bool PreFlopLimpRaise
        {
            get
            {
                if (!this.FacingUnraisedPotPreFlop)
                    return false;

                return this.PreFlop.CallRaise;
            }
        }

        public short FirstLimperPositionType
        {
            get { return this.FirstLimperPositionTypeId; }
        }

        public string WinningPlayerName
        {
            get
            {
                // Checks that at least five pieces exist before reading index 4, and returns an
                // empty string otherwise.
                if (this.HandStringValueSplits.Length < 5)
                    return string.Empty;

                return this.HandStringValueSplits[4];
            }
        }

        public bool FloppedSet
        {
            get
            {
                if (this.PlayerHandFlop == null)
                    return false;

                // Only these five made-hand codes count; a null flop or any other value gives
                // false.
                switch (this.PlayerHandFlop.MadeHandValue)
                {
                    case 60:
                    case 61:
                    case 62:
                    case 120:
                    case 140:
                        return true;
                }

                return false;
            }
        }

        public string HandGroup
        {
            get
            {
                // Built once from the sorted hole cards that are present and cached, so later
                // changes to the hole cards do not alter it.
                if (this.handGroup == null)
                {
                    Cards tempAllHoleCards = new Cards();
                    this.EnsureHoleCardsSorted();

                    if (holeCard1 != 255)
                        tempAllHoleCards.AddCard(new Card(holeCard1));
                    if (holeCard2 != 255)
                        tempAllHoleCards.AddCard(new Card(holeCard2));
                    if (holeCard3 != 255)
                        tempAllHoleCards.AddCard(new Card(holeCard3));
                    if (holeCard4 != 255)
                        tempAllHoleCards.AddCard(new Card(holeCard4));

                    this.handGroup = tempAllHoleCards.HandGroup;
                }

                return this.handGroup;
            }
        }

        public string HandGroupOmaha
        {
            get
            {
                // Builds allHoleCards once and reads its HandGroup on every call.
                this.EnsurePlusTwoHoleCardsSorted();
                return this.allHoleCards.HandGroup;
            }
        }

        public string BoardCards
        {
            get
            {
                String tempCards = string.Empty;

                // No flop gives an empty string. Otherwise the three flop cards are followed by
                // the turn and river cards when they are not -1.
                if (this.FlopCardsAsIntArray == null)
                    return tempCards;

                tempCards = ArrayAsString(this.FlopCardsAsIntArray);

                if (this.TurnCard != -1)
                {
                    var turn = new short[] { this.TurnCard };
                    tempCards += ArrayAsString(turn);
                }

                if (this.RiverCard != -1)
                {
                    var river = new short[] { this.RiverCard };
                    tempCards += ArrayAsString(river);
                }

                return tempCards;
            }
        }

        public ITournament TournamentData
        {
            get
            {
                // Piece 3 of the hand string values is the tournament key. It returns null when
                // that piece is missing or empty, or when
                // PokerManager.Instance.SelectedPlayerTournaments has no entry for it.
                var tempDataStrings = this.HandStringValueSplits;

                if (tempDataStrings.Length < 4)
                    return null;

                var key = tempDataStrings[3];

                // may be missing if we don't have the data
                return !string.IsNullOrEmpty(key) &&
                       PokerManager.Instance.SelectedPlayerTournaments.ContainsKey(key)
                           ? PokerManager.Instance.SelectedPlayerTournaments[key]
                           : null;
            }
        }

        public long IcmDifferenceInCents
        {
            get
            {
                // Falls back to 0 when there is no matching tournament. TournamentData runs the
                // lookup again on each access.
                return this.TournamentData == null ? 0 : this.TournamentData.IcmDifferenceInCents;
            }
        }

        public decimal IcmDifference
        {
            get
            {
                return (decimal)this.IcmDifferenceInCents / 100;
            }
        }

        #endregion

        #region Constructor

        public HM3PlayerHand(byte[] line)
        {
            this.handStringValues = string.Empty;

            // Highest record version this reader understands; newer records are rejected below.
            var hm3Version = 14;

            // The masks must exist before statsBitMask is tested. Chained CreateMask calls give 1,
            // 2, 4, 8, 16, 32, 64, 128 and 256.
            bHero = BitVector32.CreateMask();
            bTournament = BitVector32.CreateMask(bHero);
            bStackMin = BitVector32.CreateMask(bTournament);
            bActions = BitVector32.CreateMask(bStackMin);
            bHoleCards = BitVector32.CreateMask(bActions);
            bFourHoleCards = BitVector32.CreateMask(bHoleCards);
            bWinCard = BitVector32.CreateMask(bFourHoleCards);
            bFourWinCards = BitVector32.CreateMask(bWinCard);
            bProgressiveBounty = BitVector32.CreateMask(bFourWinCards);

            // The reader is disposed in the finally block, whether parsing succeeds, throws or
            // returns early.
            SerializationReader tempReader = new SerializationReader(line);
            try
            {
                Int16 tempVersion = tempReader.ReadInt16();

                // A newer version throws at once, because any field added later would shift every
                // read after it.
                if (tempVersion > hm3Version)
                    throw new HM3Exception(string.Format("The PlayerHand version has increased to {0} from {1}!  Refusing to parse all hands", tempVersion, hm3Version));

                this.statsBitMask = tempReader.ReadBitVector32();
                // On this path every field read after the bitmask keeps its default value, and
                // handStringValues stays empty.
                if (this.IsTournament)
                    return; // For now, we just don't import tournament hands.

                var tempDateTime = tempReader.ReadDateTime();
                // Rebuilds the time to whole seconds, dropping any fractional part. The result has
                // DateTimeKind.Unspecified.
                this.handDateTime = new DateTime(tempDateTime.Year, tempDateTime.Month, tempDateTime.Day, tempDateTime.Hour, tempDateTime.Minute, tempDateTime.Second);
                this.gameNumber = tempReader.ReadString();
                this.pokerSiteId = tempReader.ReadByte();
                this.gameInfoId = tempReader.ReadInt32();
                this.pokerTableId = tempReader.ReadInt32();
                this.playerId = tempReader.ReadInt32();
                this.positionTypeId = tempReader.ReadByte();
                this.buttonOffset = tempReader.ReadByte();
                this.buttonSeat = tempReader.ReadByte();
                this.seatNumber = tempReader.ReadByte();
                this.stackSizeInCents = tempReader.ReadInt64();
                // When the stack-minimum flag is clear, the effective stack equals the full stack
                // and nothing extra is read.
                this.effectiveStackSizeInCents = this.statsBitMask[bStackMin] ? tempReader.ReadInt64() : this.StackSizeInCents;
                this.isHero = this.statsBitMask[bHero];
                // Versions above 9 store the post amount as 64 bits, and older ones as 32 bits.
                this.postAmountInCentsPreFlop = (tempVersion > 9) ? tempReader.ReadInt64() : tempReader.ReadInt32();
                this.netAmountWonInCents = tempReader.ReadInt64();
                this.preFlopActionFacingPlayerId = tempReader.ReadByte();
                this.firstLimperPositionTypeId = tempReader.ReadByte();
                this.firstRaiserPositionTypeId = tempReader.ReadByte();
                this.firstThreeBetPositionTypeId = tempReader.ReadByte();
                // The first-caller byte exists only from version 5 on; older records leave it at
                // 0.
                if (tempVersion > 4)
                    this.firstCallerPositionTypeId = tempReader.ReadByte();
                this.maxStreetSeenId = tempReader.ReadByte();
                // Each array is read only when the actions flag is set. Otherwise a single default
                // element, 255 for actions and 0 for the rest, keeps index 0 valid for the preflop
                // copy below.
                this.actionsByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 255 };
                this.betsByStreet = this.statsBitMask[bActions] ? tempReader.ReadInt64Array() : new Int64[] { 0 };
                this.raisesByStreet = this.statsBitMask[bActions] ? tempReader.ReadInt64Array() : new Int64[] { 0 };
                this.callsByStreet = this.statsBitMask[bActions] ? tempReader.ReadInt64Array() : new Int64[] { 0 };
                this.cBetByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 0 };
                this.relPosByStreet = this.statsBitMask[bActions] ? tempReader.ReadInt16Array() : new Int16[] { 0 };
                this.situationFacedByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 0 };
                this.madeHandByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 0 };
                this.flushDrawByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 0 };
                this.straightDrawByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 0 };
                this.equityVsRandomByStreet = this.statsBitMask[bActions] ? tempReader.ReadByteArray() : new Byte[] { 0 };
                this.numberOfPlayers = tempReader.ReadByte();
                this.potSizeAfterPreFlopInCents = tempReader.ReadInt64();
                this.numberOfPlayersOnFlop = tempReader.ReadByte();
                this.potSizeAfterFlopInCents = tempReader.ReadInt64();
                this.postFlopSituationalBitmask = tempReader.ReadByte();
                // Held in locals because the street objects that receive them are created only
                // after the whole record has been read.
                var flopStringValues = tempReader.ReadString();

                this.numberOfPlayersOnTurn = tempReader.ReadByte();
                this.potSizeAfterTurnInCents = tempReader.ReadInt64();
                var turnStringValues = tempReader.ReadString();

                this.numberOfPlayersOnRiver = tempReader.ReadByte();
                this.potSizeAfterRiverInCents = tempReader.ReadInt64();
                var riverStringValues = tempReader.ReadString();

                this.numberOfPlayersOnShowdown = tempReader.ReadByte();

                // Rake width depends on version: 64 bits above 8, 32 bits above 3, and 16 bits
                // otherwise.
                if (tempVersion > 8)
                    this.rakeAmountInCents = tempReader.ReadInt64();
                else if (tempVersion > 3)
                    this.rakeAmountInCents = tempReader.ReadInt32();
                else
                    this.rakeAmountInCents = tempReader.ReadInt16();

                this.streetWentAllInId = tempReader.ReadByte();
                this.stealSituationId = tempReader.ReadByte();
                this.equityPctWhenAllIn = tempReader.ReadInt16();
                this.sklanskyBucksInCents = tempReader.ReadInt64();
                this.handStringValues = tempReader.ReadString();
                this.pokerSubsite = (SubSiteType)tempReader.ReadInt32();
                this.preFlopSituationalBitmask = tempReader.ReadByte();
                this.facingOpenShoveBitmask = tempReader.ReadByte();
                this.facingSqueezeDetails = tempReader.ReadByte();
                this.maxStreetSeen = tempReader.ReadByte();

                if (this.statsBitMask[bTournament])
                {
                    // Older records store the ICM difference in cents as 32 bits, so multiplying
                    // by 100 converts it to hundredths of a cent. Example: 25 becomes 2500.
                    this.handIcmDifferenceInHundredthOfACent = tempVersion > 7 ? tempReader.ReadInt64() : tempReader.ReadInt32() * 100;
                    // Version 1 stored the tournament number as a 64-bit integer, converted here
                    // to its text form.
                    this.tournamentNumber = tempVersion > 1 ? tempReader.ReadString() : tempReader.ReadInt64().ToString();
                }
                else
                    this.tournamentNumber = string.Empty;

                // Two hole cards follow only when the hole-card flag is set, and two more only
                // when the four-card flag is also set. Otherwise the fields keep 255.
                if (this.statsBitMask[bHoleCards])
                {
                    this.holeCard1 = tempReader.ReadByte();
                    this.holeCard2 = tempReader.ReadByte();

                    if (this.statsBitMask[bFourHoleCards])
                    {
                        this.holeCard3 = tempReader.ReadByte();
                        this.holeCard4 = tempReader.ReadByte();
                    }
                }
                // A null array from the reader is replaced with an empty one, so length checks
                // like FlopHappened do not need a null test.
                this.communityCards = tempReader.ReadByteArray();
                if (CommunityCards == null)
                    this.communityCards = new byte[0];

                if (this.statsBitMask[bWinCard])
                {
                    this.winningHoleCard1 = tempReader.ReadByte();
                    this.winningHoleCard2 = tempReader.ReadByte();

                    if (this.statsBitMask[bFourWinCards])
                    {
                        this.winningHoleCard3 = tempReader.ReadByte();
                        this.winningHoleCard4 = tempReader.ReadByte();
                    }
                }
                this.winningPlayerAmountWonInCents = tempReader.ReadInt64();

                // Each bounty is a string followed by a 64-bit amount, repeated for the count read
                // first. Without the flag, an empty array is used.
                if (this.statsBitMask[bProgressiveBounty])
                {
                    var tempBounties = new List<IBountyInfo>();
                    var tempBountyCount = tempReader.ReadInt32();
                    for (int i = 0; i < tempBountyCount; i++)
                        tempBounties.Add(new Prompts.ProgressiveBounty(tempReader.ReadString(), tempReader.ReadInt64()));
                    this.progressiveBounties = tempBounties.ToArray();
                }
                else
                    this.progressiveBounties = new IBountyInfo[0];

                this.isFiveBet = false;
                this.isFourBet = false;

                // Four-bet and five-bet bytes exist from version 6 on, and a byte of 1 means true.
                // Each later version adds further 64-bit fields in this fixed order.
                if (tempVersion >= 6)
                    this.isFourBet = tempReader.ReadByte() == 1;
                if (tempVersion >= 6)
                    this.isFiveBet = tempReader.ReadByte() == 1;
                if (tempVersion >= 11)
                {
                    this.cashOutAmountInCents = tempReader.ReadInt64();
                    this.cashOutFeeInCents = tempReader.ReadInt64();
                }
                if (tempVersion >= 12)
                    this.totalCashOutsInCents = tempReader.ReadInt64();
                if (tempVersion >= 13)
                    this.lastRaiseUncalledInCents = tempReader.ReadInt64();
                if (tempVersion >= 14)
                    this.startingPotAmount = tempReader.ReadInt64();

                // Index 0 always exists here, either from the record or from the single-element
                // defaults above.
                this.preFlopActionValue = this.actionsByStreet[0];
                this.betAmountInCentsPreFlop = this.betsByStreet[0];
                this.raiseAmountInCentsPreFlop = this.raisesByStreet[0];
                this.callAmountInCentsPreFlop = this.callsByStreet[0];

                // Without community cards, any claim of reaching the flop or beyond is lowered to
                // preflop, so no street objects are built.
                if (this.MaxStreetSeenId > 1 && this.CommunityCards.Length == 0)
                    this.maxStreetSeenId = 1;

                GameInfo tempGameInfo;
                // A missing GameInfo aborts construction with HM3Exception after the whole record
                // has already been consumed.
                if (!PokerManager.Instance.GameInfosById.TryGetValue(this.GameInfoId, out tempGameInfo))
                    throw new HM3Exception("Tried to add a HM3 hand but the corresponding gameInfoID is invalid");
                this.gameInfo = tempGameInfo;

                // Street objects nest: a turn object exists only inside a flop object, and a river
                // object only inside a turn object. SawRiver therefore guarantees all three exist.
                if (this.SawFlop)
                {
                    this.playerHandFlop = new HmPostflopStreet(255);

                    // Actions, bets, raises and calls use index 1 for the flop, while the
                    // remaining arrays use index 0. Each length check protects against shorter
                    // arrays.
                    if (this.ActionsByStreet.Length > 1)
                        this.playerHandFlop.ActionsValue = this.actionsByStreet[1];
                    if (this.BetsByStreet.Length > 1)
                        this.playerHandFlop.BetAmountInCents = this.betsByStreet[1];
                    if (this.RaisesByStreet.Length > 1)
                        this.playerHandFlop.RaiseAmountInCents = this.raisesByStreet[1];
                    if (this.CallsByStreet.Length > 1)
                        this.playerHandFlop.CallAmountInCents = this.callsByStreet[1];
                    // Zero values are skipped, so the street keeps whatever the
                    // HmPostflopStreet(255) constructor set for that property.
                    if (this.CBetByStreet.Length > 0 && this.CBetByStreet[0] > 0)
                        this.playerHandFlop.ContinuationBetSituationID = this.CBetByStreet[0];
                    if (this.RelPosByStreet.Length > 0 && this.RelPosByStreet[0] > 0)
                        this.playerHandFlop.Relativeposition = this.RelPosByStreet[0];
                    if (this.SituationFacedByStreet.Length > 0 && this.SituationFacedByStreet[0] > 0)
                        this.playerHandFlop.SituationID = this.SituationFacedByStreet[0];
                    if (this.MadeHandByStreet.Length > 0 && this.MadeHandByStreet[0] > 0)
                        this.playerHandFlop.MadeHandValue = this.MadeHandByStreet[0];
                    if (this.FlushDrawByStreet.Length > 0 && this.FlushDrawByStreet[0] > 0)
                        this.playerHandFlop.FlushDrawValue = this.FlushDrawByStreet[0];
                    if (this.StraightDrawByStreet.Length > 0 && this.StraightDrawByStreet[0] > 0)
                        this.playerHandFlop.StraightDrawValue = this.StraightDrawByStreet[0];
                    if (this.EquityVsRandomByStreet.Length > 0 && this.EquityVsRandomByStreet[0] > 0)
                        this.playerHandFlop.EquityVsRandom = this.EquityVsRandomByStreet[0];
                    
                    // Passes on the flop string values that StringValueSplits and the per-action
                    // parsers read later.
                    this.playerHandFlop.StringValues = flopStringValues;
                    this.playerHandFlop.NumberOfPlayers = this.NumberOfPlayersOnFlop;
                    this.playerHandFlop.NumberOfPlayersPreflop = this.NumberOfPlayers;
                    this.playerHandFlop.IsButton = this.IsButton;

                    if (this.SawTurn)
                    {
                        this.playerHandTurn = new HmPostflopStreet(255);

                        // The turn uses index 2 for actions and amounts and index 1 for the other
                        // arrays.
                        if (this.ActionsByStreet.Length > 2)
                            this.playerHandTurn.ActionsValue = this.actionsByStreet[2];
                        if (this.BetsByStreet.Length > 2)
                            this.playerHandTurn.BetAmountInCents = this.betsByStreet[2];
                        if (this.RaisesByStreet.Length > 2)
                            this.playerHandTurn.RaiseAmountInCents = this.raisesByStreet[2];
                        if (this.CallsByStreet.Length > 2)
                            this.playerHandTurn.CallAmountInCents = this.callsByStreet[2];
                        if (this.CBetByStreet.Length > 1 && this.CBetByStreet[1] > 0)
                            this.playerHandTurn.ContinuationBetSituationID = this.CBetByStreet[1];
                        if (this.RelPosByStreet.Length > 1 && this.RelPosByStreet[1] > 0)
                            this.playerHandTurn.Relativeposition = this.RelPosByStreet[1];
                        if (this.SituationFacedByStreet.Length > 1 && this.SituationFacedByStreet[1] > 0)
                            this.playerHandTurn.SituationID = this.SituationFacedByStreet[1];
                        if (this.MadeHandByStreet.Length > 1 && this.MadeHandByStreet[1] > 0)
                            this.playerHandTurn.MadeHandValue = this.MadeHandByStreet[1];
                        if (this.FlushDrawByStreet.Length > 1 && this.FlushDrawByStreet[1] > 0)
                            this.playerHandTurn.FlushDrawValue = this.FlushDrawByStreet[1];
                        if (this.StraightDrawByStreet.Length > 1 && this.StraightDrawByStreet[1] > 0)
                            this.playerHandTurn.StraightDrawValue = this.StraightDrawByStreet[1];
                        if (this.EquityVsRandomByStreet.Length > 1 && this.EquityVsRandomByStreet[1] > 0)
                            this.playerHandTurn.EquityVsRandom = this.EquityVsRandomByStreet[1];
                        
                        this.playerHandTurn.StringValues = turnStringValues;
                        this.playerHandTurn.NumberOfPlayers = this.NumberOfPlayersOnTurn;
                        this.playerHandTurn.NumberOfPlayersPreflop = this.NumberOfPlayers;
                        this.PlayerHandTurn.IsButton = this.IsButton;

                        if (this.SawRiver)
                        {
                            this.playerHandRiver = new HmPostflopStreet(255);

                            // The river uses index 3 for actions and amounts and index 2 for the
                            // other arrays.
                            if (this.ActionsByStreet.Length > 3)
                                this.playerHandRiver.ActionsValue = this.actionsByStreet[3];
                            if (this.BetsByStreet.Length > 3)
                                this.playerHandRiver.BetAmountInCents = this.betsByStreet[3];
                            if (this.RaisesByStreet.Length > 3)
                                this.playerHandRiver.RaiseAmountInCents = this.raisesByStreet[3];
                            if (this.CallsByStreet.Length > 3)
                                this.playerHandRiver.CallAmountInCents = this.callsByStreet[3];
                            if (this.CBetByStreet.Length > 2 && this.CBetByStreet[2] > 0)
                                this.playerHandRiver.ContinuationBetSituationID = this.CBetByStreet[2];
                            if (this.RelPosByStreet.Length > 2 && this.RelPosByStreet[2] > 0)
                                this.playerHandRiver.Relativeposition = this.RelPosByStreet[2];
                            if (this.SituationFacedByStreet.Length > 2 && this.SituationFacedByStreet[2] > 0)
                                this.playerHandRiver.SituationID = this.SituationFacedByStreet[2];
                            if (this.MadeHandByStreet.Length > 2 && this.MadeHandByStreet[2] > 0)
                                this.playerHandRiver.MadeHandValue = this.MadeHandByStreet[2];
                            if (this.FlushDrawByStreet.Length > 2 && this.FlushDrawByStreet[2] > 0)
                                this.playerHandRiver.FlushDrawValue = this.FlushDrawByStreet[2];
                            if (this.StraightDrawByStreet.Length > 2 && this.StraightDrawByStreet[2] > 0)
                                this.playerHandRiver.StraightDrawValue = this.StraightDrawByStreet[2];
                            if (this.EquityVsRandomByStreet.Length > 2 && this.EquityVsRandomByStreet[2] > 0)
                                this.playerHandRiver.EquityVsRandom = this.EquityVsRandomByStreet[2];
                            
                            this.playerHandRiver.StringValues = riverStringValues;
                            this.playerHandRiver.NumberOfPlayers = this.NumberOfPlayersOnRiver;
                            this.playerHandRiver.NumberOfPlayersPreflop = this.NumberOfPlayers;
                            this.PlayerHandRiver.IsButton = this.IsButton;
                        }
                    }
                }

                // Years below 1000 are treated as unusable and replaced with the current UTC time.
                if (HandDateTime.Year < 1000)
                    this.handDateTime = DateTime.UtcNow;

                // With exactly two players, a position id of 9 turns relative position 2 into 1 on
                // every street the player reached. A position id of 8 turns 1 into 2.
                if (NumberOfPlayers == 2)
                {
                    if (PositionTypeId == 9)
                    {
                        if (PlayerHandFlop != null && PlayerHandFlop.Relativeposition == 2)
                            PlayerHandFlop.Relativeposition = 1;

                        if (PlayerHandTurn != null && PlayerHandTurn.Relativeposition == 2)
                            PlayerHandTurn.Relativeposition = 1;

                        if (PlayerHandRiver != null && PlayerHandRiver.Relativeposition == 2)
                            PlayerHandRiver.Relativeposition = 1;
                    }
                    else if (PositionTypeId == 8)
                    {
                        if (PlayerHandFlop != null && PlayerHandFlop.Relativeposition == 1)
                            PlayerHandFlop.Relativeposition = 2;

                        if (PlayerHandTurn != null && PlayerHandTurn.Relativeposition == 1)
                            PlayerHandTurn.Relativeposition = 2;

                        if (PlayerHandRiver != null && PlayerHandRiver.Relativeposition == 1)
                            PlayerHandRiver.Relativeposition = 2;
                    }
                }
            }
            finally
            {
                // The null test is always true here because the reader is created before the try
                // block.
                if (tempReader != null)
                    tempReader.Dispose();
            }
        }
        #endregion

        #region Private Members

        private string[] StringValueSplits
        {
            // Dereferences PlayerHandFlop directly, so callers must rule out a null flop first, as
            // the flop per-action parsers do.
            get { return this.PlayerHandFlop.StringValueSplits; }
        }

        private string[] StringValueSplits1
        {
            get { return this.PlayerHandTurn.StringValueSplits; }
        }

        private string[] StringValueSplits2
        {
            get { return this.PlayerHandRiver.StringValueSplits; }
        }

        private string[] HandStringValueSplits
        {
            get
            {
                // Split once and cached. StringSplitOptions.None keeps empty pieces, so the index
                // positions stay fixed even when a field is blank.
                if (this.stringValueSplits == null)
                    this.stringValueSplits = this.HandStringValues.Split(new string[] { "<separator>" }, StringSplitOptions.None);

                return this.stringValueSplits;
            }
        }

        /// <summary>
        /// Walks the flags 32, 16, 8, 4, 2, 1, taking each one off the remainder when it fits, and
        /// returns true when the requested flag is taken. Example: mask 37 takes 32, 4 and 1, so 4
        /// gives true and 2 gives false. A value that is not one of these six flags always gives
        /// false.
        /// </summary>
        private bool IsSituationalBitmaskSet(int bit)
        {
            int remaining = this.PostFlopSituationalBitmask;

            for (int flag = 32; flag >= 1; flag /= 2)
            {
                if (remaining < flag)
                    continue;

                if (bit == flag)
                    return true;

                remaining -= flag;
            }

            return false;
        }

        private string ArrayAsString(short[] cards)
        {
            string result = string.Empty;

            // Concatenates the text of each card, so the board cards follow one another with no
            // separator.
            foreach (var card in cards)
                result += new Card(card).ToString();

            return result;
        }

        #endregion

        #region Cards
        private void EnsurePlusTwoHoleCardsSorted()
        {
            // Runs only once, and builds its Cards collection from the hole cards after they are
            // sorted.
            if (this.allHoleCards != null)
                return;

            this.allHoleCards = new Cards();
            this.EnsureHoleCardsSorted();

            foreach (var holeCard in new[] { this.HoleCard1, this.HoleCard2, this.HoleCard3, this.HoleCard4 })
            {
                if (holeCard != 255)
                    this.allHoleCards.AddCard(new Card(holeCard));
            }
        }

        private int HoleCardCompareOmaha(byte firstCard, byte secondCard)
        {
            // Compares cards by value modulo 13. Rank 0 sorts ahead of all others, and the rest
            // sort from higher to lower. Example: cards 9 and 14 have ranks 9 and 1, so 9 comes
            // first.
            var firstRank = firstCard % 13;
            var secondRank = secondCard % 13;

            // Equal ranks compare as 0. Array.Sort is not stable, so cards of the same rank may
            // end up in either order.
            if (firstRank == secondRank)
                return 0;

            if (firstRank == 0)
                return -1;

            if (secondRank == 0)
                return 1;

            return firstRank > secondRank ? -1 : 1;
        }

        private void EnsureHoleCardsSorted()
        {
            if (this.isCardsSorted)
                return;

            // A fourth card means four cards are sorted together, and otherwise a present second
            // card means two. With no second card nothing is reordered, but the flag is still set.
            if (this.HoleCard4 != 255)
            {
                byte[] cards = new byte[] { this.HoleCard1, this.HoleCard2, this.HoleCard3, this.HoleCard4 };
                Array.Sort(cards, new Comparison<byte>(HoleCardCompareOmaha));
                this.HoleCard1 = cards[0];
                this.HoleCard2 = cards[1];
                this.HoleCard3 = cards[2];
                this.HoleCard4 = cards[3];
            }
            else if (this.HoleCard2 != 255)
            {
                // A positive comparison means the second card belongs first, so the two are
                // swapped.
                if (HoleCardCompareOmaha(this.HoleCard1, this.HoleCard2) > 0)
                {
                    byte swapCard = this.HoleCard1;
                    this.HoleCard1 = this.HoleCard2;
                    this.HoleCard2 = swapCard;
                }
            }

            this.isCardsSorted = true;
        }
        #endregion Cards
    }
}
