/*
 * Turns one player's record of one poker hand into a single flat set of properties that the rest
 * of the program reads through ILeakBusterHand. There are five source shapes: an HM3 hand, an HM2
 * hand interface, a DH1 Playerstatistic row, a string-keyed dictionary and a DH2 hand. Each
 * constructor fills the properties inside one try block. If any step throws, the error is logged
 * with whatever game number is at hand and the read-only Invalid flag is set, so fields assigned
 * before the failure keep their values and the rest stay at defaults. The DH1, dictionary and DH2
 * paths work out draw and made-hand values themselves, street by street, from parsed hole and
 * board cards. The two HM paths copy those values as given. With ProtoContract and no implicit
 * fields, protobuf-net writes only the members tagged ProtoMember, so the other properties exist
 * in memory only.
 */
using HandHistories.Objects.Cards;
using SelvoLio.DH;
using SelvoLio.DH2;
using SelvoLio.Filtering;
using SelvoLio.DH.Extensions;
using SelvoLio.HM2;
using SelvoLio.HM3;
using System;
using System.Collections.Generic;
using System.Linq;
using LeakBuster.Common.Log;
using ProtoBuf;

namespace SelvoLio
{
    /// <summary>
    /// Object that represents a hand- transformed- from an HH file
    /// </summary>
    [ProtoContract]
    public class LeakBusterHand : ILeakBusterHand
    {

        /// <summary>
        /// Backing store for OriginalHand. It keeps the source object only as object, so a reader
        /// has to cast it back to whichever type the constructor received. The empty constructor
        /// leaves it null, and it stays null until the setter is called.
        /// </summary>
        private object _originalObject;

        /// <summary>
        /// The original object from the parser
        /// </summary>
        public object OriginalHand
        {
            // Returns the same reference the constructor or a later setter stored. The getter does
            // no conversion.
            get
            {
                return _originalObject;
            }
            // The public setter lets a factory that used the empty constructor attach a source
            // object afterwards. Nothing else on the class is recomputed when it changes.
            set
            {
                _originalObject = value;
            }
        }


        /// <summary>
        /// Being readonly, this can be set only inside a constructor. Each constructor sets it to
        /// true from its catch block, so once construction ends the flag never changes. An object
        /// made with the empty constructor always reports false.
        /// </summary>
        private readonly bool _invalid = false;

        /// <summary>
        /// Whether the hand is invalid
        /// </summary>
        public bool Invalid
        {
            // True only when a constructor caught an exception. Such an object may hold a mix of
            // values copied before the failure and type defaults for everything after it.
            get { return _invalid; }
        }

        /// <summary>
        /// Empty constructor for creating in factory
        /// </summary>
        public LeakBusterHand()
        {


        }

        /// <summary>
        /// Constructor for HM3 hand histories
        /// </summary>
        /// <param name="hand"></param>
        public LeakBusterHand(HM3PlayerHand hand)
        {
            // The whole mapping sits in one try, so a malformed source hand gives back an object
            // flagged invalid instead of an exception for the caller. Assignments are not rolled
            // back on failure.
            try
            {
                // Stored first, so even a hand that fails on the next line still carries a
                // reference to its source object.
                OriginalHand = hand;
                // On the HM3 path the integer made-hand values come straight from the source. The
                // DH paths instead derive them from the enums they compute, at the end of their
                // constructors.
                FlopMadeHandValueInt = hand.FlopMadeHandValueAsInt;
                TurnMadeHandValueInt = hand.TurnMadeHandValueAsInt;
                RiverMadeHandValueInt = hand.RiverMadeHandValueAsInt;
                // A source that left MaxStreetSeen at the enum's default value is recorded as
                // having reached Preflop. The HM2 path copies the value without this substitution.
                MaxStreetSeen = hand.MaxStreetSeen == default(StreetType) ? StreetType.Preflop : hand.MaxStreetSeen;
                PreflopActionFacingPlayer = hand.PreFlopActionFacingPlayer;
                PreflopActionsString = hand.PreFlopActionsString;
                FlopActionsString = hand.FlopActionsString;
                TurnActionsString = hand.TurnActionsString;
                RiverActionsString = hand.RiverActionsString;
                DidPFR = hand.DidPfr;
                DidSqueeze = hand.DidSqueeze;
                InPositionOnFlop = hand.InPositionOnFlop;
                DidThreeBet = hand.DidThreeBet;
                CalledPreflopThreeBet = hand.CalledPreFlopThreeBet;
                DidFourBet = hand.DidFourBet;
                SawShowdown = hand.SawShowdown;
                FlopContinuationBetPossible = hand.FlopContinuationBetPossible;
                FlopContinuationBetMade = hand.FlopContinuationBetMade;
                TurnContinuationBetPossible = hand.TurnContinuationBetPossible;
                TurnContinuationBetMade = hand.TurnContinuationBetMade;
                FlopFacingRaiseFold = hand.FlopFacingRaiseFold;
                OutOfPositionOnFlop = hand.OutOfPositionOnFlop;
                FoldedToFlopContinuationBet = hand.FoldedToFlopContinuationBet;

                // HandBigBlindSize and NetBigBlindsWon are both copied here. Nothing in this
                // constructor checks that they agree with each other or with NetAmountWon.
                HandBigBlindSize = hand.HandBigBlindSize;
                // This path fills only GameNumberString and leaves the numeric GameNumber at 0. As
                // a result GameNumberObject returns the string for HM3 hands, unless the string is
                // null or empty.
                GameNumberString = hand.GameNumber;
                PokerSite = hand.PokerSite;
                Position = hand.Position;
                // The hole cards go through Helper.CardsAsRange to get the range form. The HM2
                // path instead copies its HoleCardString as it stands, and the dictionary path
                // runs the same helper on a string from the dictionary.
                HoleCardString = Helper.CardsAsRange(hand.HoleCards);
                NetBigBlindsWon = hand.NetBigBlindsWon;
                NetAmountWon = hand.NetAmountWon;
                AllInOnTurnOrEarlier = hand.AllInOnTurnOrEarlier;
                // A source equity of exactly 0 is stored as -1000, the value the
                // EquityPCTWhenAllin comment describes as meaning the player was not all in. A
                // nonzero value such as 455 passes through unchanged. No other constructor applies
                // this mapping.
                EquityPCTWhenAllin = hand.EquityPctWhenAllIn == 0 ? (short)-1000 : hand.EquityPctWhenAllIn;
                IsTourney = hand.IsTournament;
                HandPokerGame = hand.HandPokerGame;
                HandTimestamp = hand.HandDateTime;
                NumberOfPlayers = hand.NumberOfPlayers;
                HandCurrency = hand.HandCurrency;
                // The integer and enum forms of the all-in street are both copied from the source,
                // at this line and at the last line of the block. Unlike on the DH paths, neither
                // one is derived from the other here.
                StreetWentAllInAsInt = hand.StreetWentAllInAsInt;
                EffectiveStackSizeInCents = hand.EffectiveStackSizeInCents;
                FacingPreflopThreeBet = hand.FacingPreFlopThreeBet;
                FoldedToPreflopThreeBet = hand.FoldedToPreFlopThreeBet;
                FirstThreebetPositionType = hand.FirstThreeBetPositionType;
                DidVPIP = hand.DidVpip;
                RiverMadeBetPctOfPot = hand.RiverMadeBetPctOfPot;
                RiverStackToPotRatio = hand.RiverStackToPotRatio;
                GameTypeDescription = hand.GameTypeDescription;
                GameTypeID = hand.GameTypeId;
                // A new GameInfo is built from four fields rather than reusing the source's
                // instance, so the property always holds this class's GameInfo type. A null
                // hand.GameInfo throws here, which marks the hand invalid and leaves every later
                // property at its default.
                GameInfo = new GameInfo() { AnteInCents = hand.GameInfo.AnteInCents, BigBlindInCents = hand.GameInfo.BigBlindInCents, SmallBlindInCents = hand.GameInfo.SmallBlindInCents, TableSize = hand.GameInfo.TableSize };
                FlopFlushDrawValue = hand.FlopFlushDrawValue;
                TurnFlushDrawValue = hand.TurnFlushDrawValue;
                FlopMadeBetPctOfPot = hand.FlopMadeBetPctOfPot;
                TurnStraightDrawValue = hand.TurnStraightDrawValue;
                FlopMadeHandValue = hand.FlopMadeHandValue;
                TurnMadeHandValue = hand.TurnMadeHandValue;
                RiverMadeHandValue = hand.RiverMadeHandValue;
                FlopCardsAsIntArray = hand.FlopCardsAsIntArray;
                FirstRaiserPositionType = hand.FirstRaiserPositionType;
                FacingPreflopFourBet = hand.FacingPreFlopFourBet;
                RiverContinuationBetPossible = hand.RiverContinuationBetPossible;
                RiverContinuationBetMade = hand.RiverContinuationBetMade;
                DidColdCall = hand.DidColdCall;
                StackSize = hand.StackSize;
                CalledFlopContinuationBet = hand.CalledFlopContinuationBet;
                FacingFlopContinuationBet = hand.FacingFlopContinuationBet;
                FlopStraightDrawValue = hand.FlopStraightDrawValue;
                RaisedPreflopThreeBet = hand.RaisedPreFlopThreeBet;
                FlopFacingRaise = hand.FlopFacingRaise;
                NumberOfPlayersSawFlop = hand.NumberOfPlayersSawFlop;
                StakesString = hand.StakesString;
                HoleCardsAsIntArray = hand.HoleCardsAsIntArray;
                // A street counts as having happened only when more than one player reached it.
                // For example, if everyone folds to a single raiser preflop, NumberOfPlayersOnFlop
                // is at most 1 and FlopHappened is false. The HM2 and DH paths take these flags
                // from the source instead.
                FlopHappened = hand.NumberOfPlayersOnFlop > 1;
                TurnHappened = hand.NumberOfPlayersOnTurn > 1;
                RiverHappened = hand.NumberOfPlayersOnRiver > 1;
                TurnCard = hand.TurnCard;
                RiverCard = hand.RiverCard;
                // The EV difference is copied as given, already in cents. The DH1 and DH2 paths
                // get cents by multiplying a unit amount by 100.
                EVDifferenceInCents = hand.EvDifferenceInCents;
                StreetWentAllIn = hand.StreetWentAllIn;

            }
            catch (Exception ex)
            {
                // The null-conditional access keeps logging from throwing. A null hand gets past
                // the OriginalHand assignment, throws on the next property read, and is logged
                // with an empty game number.
                LogProvider.Log.Error(this, "Error creating hand:" + hand?.GameNumber, ex);
                // Marking the hand invalid is the only signal of failure the caller receives. The
                // exception itself is swallowed after logging.
                _invalid = true;
            }
        }

        /// <summary>
        /// Constructor for HM2 hand histories
        /// </summary>
        /// <param name="hand"></param>
        public LeakBusterHand(IHM2PlayerHand hand)
        {
            // The mapping runs inside one try, as in the HM3 constructor. A failure part way
            // through leaves earlier fields set and marks the hand invalid.
            try
            {
                OriginalHand = hand;
                FlopMadeHandValueInt = hand.FlopMadeHandValueInt;
                TurnMadeHandValueInt = hand.TurnMadeHandValueInt;
                RiverMadeHandValueInt = hand.RiverMadeHandValueInt;
                // MaxStreetSeen is copied without the default-to-Preflop substitution used on the
                // HM3 path.
                MaxStreetSeen = hand.MaxStreetSeen;
                PreflopActionFacingPlayer = hand.PreflopActionFacingPlayer;
                PreflopActionsString = hand.PreflopActionsString;
                FlopActionsString = hand.FlopActionsString;
                TurnActionsString = hand.TurnActionsString;
                RiverActionsString = hand.RiverActionsString;
                DidPFR = hand.DidPFR;
                DidSqueeze = hand.DidSqueeze;
                InPositionOnFlop = hand.InPositionOnFlop;
                DidThreeBet = hand.DidThreeBet;
                CalledPreflopThreeBet = hand.CalledPreflopThreeBet;
                DidFourBet = hand.DidFourBet;
                SawShowdown = hand.SawShowdown;
                FlopContinuationBetPossible = hand.FlopContinuationBetPossible;
                FlopContinuationBetMade = hand.FlopContinuationBetMade;
                TurnContinuationBetPossible = hand.TurnContinuationBetPossible;
                TurnContinuationBetMade = hand.TurnContinuationBetMade;
                FlopFacingRaiseFold = hand.FlopFacingRaiseFold;
                OutOfPositionOnFlop = hand.OutOfPositionOnFlop;
                FoldedToFlopContinuationBet = hand.FoldedToFlopContinuationBet;

                HandBigBlindSize = hand.HandBigBlindSize;
                // This path fills the numeric GameNumber and leaves GameNumberString null, so
                // GameNumberObject returns the long for HM2 hands.
                GameNumber = hand.GameNumber;
                PokerSite = hand.PokerSite;
                Position = hand.Position;
                // The hole card string is taken as the source gives it, with no call to
                // Helper.CardsAsRange.
                HoleCardString = hand.HoleCardString;
                NetBigBlindsWon = hand.NetBigBlindsWon;
                NetAmountWon = hand.NetAmountWon;
                AllInOnTurnOrEarlier = hand.AllInOnTurnOrEarlier;
                // Equity is copied unchanged, so a source value of 0 stays 0 here. It is not
                // turned into the -1000 marker the HM3 path uses.
                EquityPCTWhenAllin = hand.EquityPCTWhenAllin;
                IsTourney = hand.IsTourney;
                HandPokerGame = hand.HandPokerGame;
                HandTimestamp = hand.HandTimestamp;
                NumberOfPlayers = hand.NumberOfPlayers;
                HandCurrency = hand.HandCurrency;
                StreetWentAllInAsInt = hand.StreetWentAllInAsInt;
                EffectiveStackSizeInCents = hand.EffectiveStackSizeInCents;
                FacingPreflopThreeBet = hand.FacingPreflopThreeBet;
                FoldedToPreflopThreeBet = hand.FoldedToPreflopThreeBet;
                FirstThreebetPositionType = hand.FirstThreebetPositionType;
                DidVPIP = hand.DidVPIP;
                RiverMadeBetPctOfPot = hand.RiverMadeBetPctOfPot;
                RiverStackToPotRatio = hand.RiverStackToPotRatio;
                GameTypeDescription = hand.GameTypeDescription;
                GameTypeID = hand.GameTypeID;
                // As on the HM3 path, GameInfo is rebuilt from four values, and a null source
                // GameInfo ends construction with the hand marked invalid.
                GameInfo = new GameInfo() { AnteInCents = hand.GameInfo.AnteInCents, BigBlindInCents = hand.GameInfo.BigBlindInCents, SmallBlindInCents = hand.GameInfo.SmallBlindInCents, TableSize = hand.GameInfo.TableSize };
                FlopFlushDrawValue = hand.FlopFlushDrawValue;
                TurnFlushDrawValue = hand.TurnFlushDrawValue;
                FlopMadeBetPctOfPot = hand.FlopMadeBetPctOfPot;
                TurnStraightDrawValue = hand.TurnStraightDrawValue;
                FlopMadeHandValue = hand.FlopMadeHandValue;
                TurnMadeHandValue = hand.TurnMadeHandValue;
                RiverMadeHandValue = hand.RiverMadeHandValue;
                FlopCardsAsIntArray = hand.FlopCardsAsIntArray;
                // The source value is cast to PositionType by its number. Any number is accepted,
                // even one that matches no named member of the enum.
                FirstRaiserPositionType = (PositionType)hand.FirstRaiserPositionType;
                FacingPreflopFourBet = hand.FacingPreflopFourBet;
                RiverContinuationBetPossible = hand.RiverContinuationBetPossible;
                RiverContinuationBetMade = hand.RiverContinuationBetMade;
                DidColdCall = hand.DidColdCall;
                StackSize = hand.StackSize;
                CalledFlopContinuationBet = hand.CalledFlopContinuationBet;
                FacingFlopContinuationBet = hand.FacingFlopContinuationBet;
                FlopStraightDrawValue = hand.FlopStraightDrawValue;
                RaisedPreflopThreeBet = hand.RaisedPreflopThreeBet;
                FlopFacingRaise = hand.FlopFacingRaise;
                NumberOfPlayersSawFlop = hand.NumberOfPlayersSawFlop;
                StakesString = hand.StakesString;
                HoleCardsAsIntArray = hand.HoleCardsAsIntArray;
                // The street flags are copied from the source rather than derived from player
                // counts, as the HM3 path does.
                FlopHappened = hand.FlopHappened;
                TurnHappened = hand.TurnHappened;
                RiverHappened = hand.RiverHappened;
                TurnCard = hand.TurnCard;
                RiverCard = hand.RiverCard;
                EVDifferenceInCents = hand.EVDifferenceInCents;
                StreetWentAllIn = hand.StreetWentAllIn;
            }
            catch (Exception ex)
            {
                // string.Format writes a null game number as an empty string, so a null hand is
                // still logged without a second exception.
                LogProvider.Log.Error(this, string.Format("Error creating hand:{0}", hand?.GameNumber), ex);
                _invalid = true;
            }

        }

        /// <summary>
        /// Constructor for DH1 hand histories
        /// </summary>
        /// <param name="hand"></param>
        public LeakBusterHand(Playerstatistic hand)
        {
            // The DH1 row mostly stores counters and raw amounts. This constructor turns counters
            // into booleans with a greater-than-zero test, turns amounts into cents, and evaluates
            // hand strength from the card strings.
            try
            {
                OriginalHand = hand;
                // The DH game is translated into the shared GameType through an extension method,
                // so all paths fill HandPokerGame with the same enum.
                HandPokerGame = hand.DHGameToHM2Game();
                GameTypeID = hand.GametypeId;
                GameNumber = hand.GameNumber;
                // Convert.ToInt16 throws OverflowException for a site id outside the range of
                // short. The catch below then marks the hand invalid.
                PokerSite = Convert.ToInt16(hand.PokersiteId);
                HandTimestamp = hand.Time;
                IsTourney = hand.IsTourney;
                // HandTimestamp is taken from the row's Time value, unlike the DH2 path, which
                // reads TimestampUtc.
                NumberOfPlayers = hand.Numberofplayers;
                NumberOfPlayersSawFlop = hand.NumberOfPlayersOnFlop;
                GameTypeDescription = hand.GameType;
                StakesString = hand.CreateStakesString();
                // Blind and ante amounts are in units and are multiplied by 100 into whole cents.
                // For example, a big blind of 0.25 becomes 25. Convert.ToInt32 rounds any
                // fractional cent to the nearest whole number, with exact halves going to the even
                // neighbour.
                GameInfo = new GameInfo() { AnteInCents = Convert.ToInt32(hand.Ante * 100), BigBlindInCents = Convert.ToInt32(hand.BigBlind * 100), SmallBlindInCents = Convert.ToInt32(hand.SmallBlind * 100), TableSize = hand.MaxPlayers };
                HoleCardString = hand.CardsAsRange();
                HoleCardsAsIntArray = hand.HoleCardsAsIntArray();
                FlopCardsAsIntArray = hand.FlopCardsAsIntArray();
                TurnCard = hand.TurnCardAsInt();
                RiverCard = hand.RiverCardAsInt();
                // DH1 keeps these facts as numeric counters. Any value above zero counts as true,
                // so a counter of 2 and a counter of 1 give the same flag.
                DidVPIP = hand.Vpiphands > 0;
                DidPFR = hand.Pfrhands > 0;
                // A cold call in or out of position both count, so the combined flag is true if
                // either counter is positive.
                DidColdCall = hand.DidColdCallIp > 0 || hand.DidColdCallOop > 0;
                MaxStreetSeen = hand.MaxStreet();
                SawShowdown = hand.Sawshowdown > 0;
                FlopHappened = hand.WasFlop > 0;
                TurnHappened = hand.WasTurn > 0;
                RiverHappened = hand.WasRiver > 0;
                PreflopActionsString = hand.PreflopActions;
                FlopActionsString = hand.FlopActions;
                TurnActionsString = hand.TurnActions;
                RiverActionsString = hand.RiverActions;
                FlopContinuationBetPossible = hand.Flopcontinuationbetpossible > 0;
                FlopContinuationBetMade = hand.Flopcontinuationbetmade > 0;
                TurnContinuationBetPossible = hand.Turncontinuationbetpossible > 0;
                TurnContinuationBetMade = hand.Turncontinuationbetmade > 0;
                RiverContinuationBetPossible = hand.Rivercontinuationbetpossible > 0;
                RiverContinuationBetMade = hand.Rivercontinuationbetmade > 0;
                FacingFlopContinuationBet = hand.Facingflopcontinuationbet > 0;
                // The in-position and out-of-position fold counters are added before the test. For
                // example, 0 and 1 sum to 1 and give true.
                FoldedToFlopContinuationBet = hand.FoldToFlopcontinuationbetIP + hand.FoldToFlopcontinuationbetOOP > 0;
                CalledFlopContinuationBet = hand.Calledflopcontinuationbet > 0;
                DidThreeBet = hand.Didthreebet > 0;
                DidSqueeze = hand.Didsqueeze > 0;
                DidFourBet = hand.Didfourbet > 0;
                FacingPreflopThreeBet = hand.Facedthreebetpreflop > 0;
                // The fold-to-three-bet flag comes from the row's Virtual counter rather than from
                // a plain counter.
                FoldedToPreflopThreeBet = hand.FoldedtothreebetpreflopVirtual > 0;
                CalledPreflopThreeBet = hand.Calledthreebetpreflop > 0;
                RaisedPreflopThreeBet = hand.Raisedthreebetpreflop > 0;
                FacingPreflopFourBet = hand.Facedfourbetpreflop > 0;
                FirstRaiserPositionType = hand.FirstRaiseInHandPos();
                FirstThreebetPositionType = hand.FirstThreeBetInHandPos();
                HandBigBlindSize = hand.BigBlind;
                NetAmountWon = hand.NetWon;
                // The zero check avoids a DivideByZeroException and records 0 big blinds won when
                // the blind is 0. For example, NetWon 2.50 at BigBlind 0.50 gives 5.
                NetBigBlindsWon = hand.BigBlind != 0m ? hand.NetWon / hand.BigBlind : 0m;
                HandCurrency = hand.Currency();
                PreflopActionFacingPlayer = hand.PreflopActionFacingPlayer();
                Position = hand.CreatePosition();
                // Both flop position flags are read from separate counters. Nothing here forces
                // exactly one of them to be true, so both or neither can be set.
                InPositionOnFlop = hand.PreflopIP > 0;
                OutOfPositionOnFlop = hand.PreflopOOP > 0;
                FlopFacingRaise = hand.FacedRaiseFlop > 0;
                FlopFacingRaiseFold = hand.FoldedFacedRaiseFlop > 0;
                // StreetWentAllIn is assigned first because the next two lines derive from it.
                // Moving them above this line would leave them based on the default value.
                StreetWentAllIn = hand.StreetWentAllIn();
                StreetWentAllInAsInt = (int)StreetWentAllIn;
                // The test uses the order of the StreetType values. Preflop, Turn and any value
                // between them give true, while River or any value ordered outside that span gives
                // false.
                AllInOnTurnOrEarlier = StreetWentAllIn >= StreetType.Preflop && StreetWentAllIn <= StreetType.Turn;
                // The fraction is scaled by 1000 and rounded to a short. For example, an equity of
                // 0.455 becomes 455. A zero equity stays 0 rather than becoming -1000.
                EquityPCTWhenAllin = Convert.ToInt16(1000 * hand.Equity);
                // Unit amounts become cents. For example, an EV difference of 1.234 becomes 123
                // after rounding.
                EVDifferenceInCents = Convert.ToInt64(100 * hand.EVDiff);
                StackSize = hand.StartingStack;
                // StackSize keeps the starting stack in units, and the same value times 100
                // becomes EffectiveStackSizeInCents. For example, a starting stack of 150 gives
                // 15000.
                EffectiveStackSizeInCents = Convert.ToInt64(hand.StartingStack * 100);
                // The ratio is rounded to a whole number. For example, 2.6 becomes 3 and 2.5
                // becomes 2, because exact halves round to even.
                RiverStackToPotRatio = Convert.ToInt16(hand.RiverStackPotRatio);
                // The bet-to-pot ratio becomes a whole percent. For example, 0.66 becomes 66, and
                // the river value below is scaled the same way.
                FlopMadeBetPctOfPot = Convert.ToInt16(100 * hand.FlopBetToPotRatio);
                RiverMadeBetPctOfPot = Convert.ToInt16(100 * hand.RiverBetToPotRatio);

                //hand strength calc
                var cards = CardGroup.Parse(hand.Cards);
                // The parsed board's Street records how far the dealt board got. The three checks
                // that follow rely on it to decide which streets get evaluated.
                var boardCards = BoardCards.FromCards(hand.Board);
                // The checks are cumulative: a river board runs all three blocks, while a board
                // with no flop runs none and leaves every draw and made-hand value at its enum
                // default.
                if (boardCards.Street >= Street.Flop)
                {
                    // The board is requested at Street.Flop, so the flop draw and made-hand values
                    // are judged against that street's board rather than the whole run-out.
                    var boardFlop = boardCards.GetBoardOnStreet(Street.Flop);

                    FlopFlushDrawValue = cards.GetFlushDrawType(boardFlop);
                    FlopStraightDrawValue = cards.GetStraightDrawType(boardFlop);
                    FlopMadeHandValue = cards.GetMadeHandType(boardFlop);
                }

                if (boardCards.Street >= Street.Turn)
                {
                    // The turn is evaluated against its own board, fetched with Street.Turn, and
                    // gets the same three values as the flop.
                    var boardTurn = boardCards.GetBoardOnStreet(Street.Turn);
                    TurnFlushDrawValue = cards.GetFlushDrawType(boardTurn);
                    TurnStraightDrawValue = cards.GetStraightDrawType(boardTurn);
                    TurnMadeHandValue = cards.GetMadeHandType(boardTurn);
                }

                // On the river only the made hand is computed. No river flush or straight draw
                // value exists on this class.
                if (boardCards.Street >= Street.River)
                {
                    var boardRiver = boardCards.GetBoardOnStreet(Street.River);
                    RiverMadeHandValue = cards.GetMadeHandType(boardRiver);
                }

                // The integer copies are taken after all three blocks so they match the enums. For
                // streets never reached, they hold the integer value of the enum default.
                FlopMadeHandValueInt = (int)FlopMadeHandValue;
                TurnMadeHandValueInt = (int)TurnMadeHandValue;
                RiverMadeHandValueInt = (int)RiverMadeHandValue;
            }
            catch (Exception ex)
            {
                // If the exception came from parsing cards, every field assigned before that point
                // is already filled. The hand is still marked invalid.
                LogProvider.Log.Error(this, string.Format("Error creating hand:{0}", hand?.GameNumber), ex);
                _invalid = true;
            }
        }

        /// <summary>
        /// Constructs a leakbuster hand from the DH hand dictionary
        /// </summary>
        /// <param name="hand"></param>
        public LeakBusterHand(Dictionary<string, object> hand)
        {
            // Values are pulled out of the dictionary through static DicExtension helpers.
            // Whatever a helper throws, such as for a missing entry, is caught below and marks the
            // hand invalid.
            try
            {
                OriginalHand = hand;
                HandPokerGame = DicExtension.GetGameType(hand);
                GameTypeID = hand.GetGameTypeId();
                // Only the string game number is filled here, so GameNumber stays 0, and the log
                // message in the catch reads GameNumberObject.
                GameNumberString = DicExtension.GetHandNumber(hand);
                PokerSite = DicExtension.GetSiteId(hand);
                HandTimestamp = DicExtension.GetDatePlayed(hand);

                // IsTourney is always false on this path, whatever the dictionary holds.
                IsTourney = false;
                NumberOfPlayers = DicExtension.GetPlayerCount(hand);
                NumberOfPlayersSawFlop = DicExtension.GetFlopPlayerCount(hand);
                GameTypeDescription = DicExtension.GetTournamentBuyin(hand);
                StakesString = DicExtension.GetLimitName(hand);
                // Amounts from the helpers are multiplied by 100d to get cents before the integer
                // conversion, which rounds to the nearest cent. TableSize is filled from
                // GetCardCount.
                GameInfo = new GameInfo() { AnteInCents = Convert.ToInt32(DicExtension.GetAmountAnte(hand) * 100d), BigBlindInCents = Convert.ToInt32(DicExtension.GetAmountBigBlind(hand) * 100d), SmallBlindInCents = Convert.ToInt32(DicExtension.GetAmountSmallBlind(hand) * 100d), TableSize = DicExtension.GetCardCount(hand) };
                // The hole card string goes through the same Helper.CardsAsRange call used on the
                // HM3 path. The same raw string is parsed again for hand strength further down.
                HoleCardString = Helper.CardsAsRange(DicExtension.GetHoleCardString(hand));
                HoleCardsAsIntArray = DicExtension.GetHoleCardValues(hand);
                FlopCardsAsIntArray = DicExtension.GetBoardCards(hand);
                TurnCard = DicExtension.GetFlopCards(hand);
                RiverCard = DicExtension.GetRiverCards(hand);
                DidVPIP = DicExtension.GetFlgVpip(hand);
                DidPFR = DicExtension.GetFlgPreFlopRaised(hand);
                DidColdCall = DicExtension.GetFlgColdCall(hand);
                MaxStreetSeen = DicExtension.GetStreetHandLeft(hand);
                SawShowdown = DicExtension.GetFlgShowdown(hand);
                // The flop is taken as dealt when the first flop card value is above zero. First()
                // throws on an empty array and ArgumentNullException on a null one, which ends
                // construction with the hand marked invalid.
                FlopHappened = FlopCardsAsIntArray.First() > 0;
                // A turn or river card value of 0 or below is read as that street not being dealt.
                TurnHappened = TurnCard > 0;
                RiverHappened = RiverCard > 0;
                PreflopActionsString = DicExtension.GetPreFlopActionString(hand);
                FlopActionsString = DicExtension.GetFlopActionString(hand);
                TurnActionsString = DicExtension.GetTurnActionString(hand);
                RiverActionsString = DicExtension.GetRiverActionString(hand);
                FlopContinuationBetPossible = DicExtension.GetFlgFlopCBetOpportunity(hand);
                FlopContinuationBetMade = DicExtension.GetFlgFlopCBet(hand);
                TurnContinuationBetPossible = DicExtension.GetFlgTurnCBetOpportunity(hand);
                TurnContinuationBetMade = DicExtension.GetFlgTurnCBet(hand);
                RiverContinuationBetPossible = DicExtension.GetFlgRiverCBetOpportunity(hand);
                RiverContinuationBetMade = DicExtension.GetFlgRiverCBet(hand);
                FacingFlopContinuationBet = DicExtension.GetFlgFlopCBetDefenseOpportunity(hand);
                FoldedToFlopContinuationBet = DicExtension.GetFlgFlopCBetDefenseFold(hand);
                CalledFlopContinuationBet = DicExtension.GetFlgFlopCBetDefenseCall(hand);
                DidThreeBet = DicExtension.GetFlg3Bet(hand);
                DidSqueeze = DicExtension.GetFlgSqueeze(hand);
                DidFourBet = DicExtension.GetFlg4Bet(hand);
                FacingPreflopThreeBet = DicExtension.GetFlgFirstRaiseDefenseOpportunity(hand);
                FoldedToPreflopThreeBet = DicExtension.GetFlgPreFlop3BetFold(hand);
                CalledPreflopThreeBet = DicExtension.GetFlgPreFlop3BetCall(hand);
                RaisedPreflopThreeBet = DicExtension.GetFlgPreFlop3BetRaise(hand);
                FacingPreflopFourBet = DicExtension.GetFlg4BetDefenseOpportunity(hand);
                FirstRaiserPositionType = DicExtension.GetFirst2BetPositionType(hand);
                FirstThreebetPositionType = DicExtension.GetFirst3BetPositionType(hand);
                HandBigBlindSize = DicExtension.GetBigBlindAmount(hand);
                NetAmountWon = DicExtension.GetWonAmount(hand);
                // This line reads properties already set just above rather than the dictionary, so
                // it must stay after them. For example, NetAmountWon 3.00 at HandBigBlindSize 1.00
                // gives 3, and a zero blind gives 0.
                NetBigBlindsWon = HandBigBlindSize != 0m ? NetAmountWon / HandBigBlindSize : 0m;
                HandCurrency = DicExtension.GetCurrencyType(hand);
                PreflopActionFacingPlayer = DicExtension.GetPreflopActionFacingPlayerType(hand);
                Position = DicExtension.GetPositionType(hand);
                InPositionOnFlop = DicExtension.GetFlgFlopHasPosition(hand);
                // Out of position is derived, not read. It is true only when the player reached at
                // least the flop and the in-position flag is false. A player who left preflop
                // therefore gets false for both flags. This line depends on the two lines that set
                // MaxStreetSeen and InPositionOnFlop running first.
                OutOfPositionOnFlop = MaxStreetSeen >= StreetType.Flop && !InPositionOnFlop;
                FlopFacingRaise = DicExtension.GetFlgFlopFaceARaise(hand);
                FlopFacingRaiseFold = DicExtension.GetFlgPreflopFoldToRaise(hand);
                StreetWentAllIn = DicExtension.GetAllinStreetType(hand);
                StreetWentAllInAsInt = (int)StreetWentAllIn;
                // The all-in street is read once, and its integer form and the turn-or-earlier
                // test are derived from it using the same ordering test as the DH1 path.
                AllInOnTurnOrEarlier = StreetWentAllIn >= StreetType.Preflop && StreetWentAllIn <= StreetType.Turn;
                // Equity, luck amount and stack values are stored as the helpers return them, with
                // no scaling and no -1000 marker.
                EquityPCTWhenAllin = DicExtension.GetEquityPercentage(hand);
                EVDifferenceInCents = DicExtension.GetLuckAmount(hand);
                StackSize = DicExtension.GetAfterAmount(hand);
                EffectiveStackSizeInCents = DicExtension.GetPlayerStackSize(hand);
                RiverStackToPotRatio = DicExtension.GetPlayerBigBlindEffectiveStackAmount(hand);
                FlopMadeBetPctOfPot = DicExtension.GetFlopBetOutSize(hand);
                RiverMadeBetPctOfPot = DicExtension.GetRiverBetOutSize(hand);
                // The hole cards are parsed from the same string that fed HoleCardString. A parse
                // failure here leaves all the earlier fields filled and marks the hand invalid.
                var cards = CardGroup.Parse(DicExtension.GetHoleCardString(hand));
                var boardCards = BoardCards.FromCards(DicExtension.GetBoardCardString(hand));
                // The streets are evaluated in the same cumulative way as on the DH1 path: each
                // block runs only when the board reached that street.
                if (boardCards.Street >= Street.Flop)
                {
                    var boardFlop = boardCards.GetBoardOnStreet(Street.Flop);

                    FlopFlushDrawValue = cards.GetFlushDrawType(boardFlop);
                    FlopStraightDrawValue = cards.GetStraightDrawType(boardFlop);
                    FlopMadeHandValue = cards.GetMadeHandType(boardFlop);
                }

                if (boardCards.Street >= Street.Turn)
                {
                    var boardTurn = boardCards.GetBoardOnStreet(Street.Turn);
                    TurnFlushDrawValue = cards.GetFlushDrawType(boardTurn);
                    TurnStraightDrawValue = cards.GetStraightDrawType(boardTurn);
                    TurnMadeHandValue = cards.GetMadeHandType(boardTurn);
                }

                if (boardCards.Street >= Street.River)
                {
                    var boardRiver = boardCards.GetBoardOnStreet(Street.River);
                    RiverMadeHandValue = cards.GetMadeHandType(boardRiver);
                }

                // The integer copies are taken after evaluation and reflect enum defaults for
                // streets the board never reached.
                FlopMadeHandValueInt = (int)FlopMadeHandValue;
                TurnMadeHandValueInt = (int)TurnMadeHandValue;
                RiverMadeHandValueInt = (int)RiverMadeHandValue;
            }
            catch (Exception ex)
            {
                // GameNumberObject is logged instead of a field of the dictionary. It shows
                // GameNumberString if the game number line ran before the failure, and otherwise
                // the unset GameNumber of 0.
                LogProvider.Log.Error(this, string.Format("Error creating hand:{0}", GameNumberObject), ex);
                _invalid = true;
            }
        }

        /// <summary>
        /// Constructor for DH2 hand histories
        /// </summary>
        /// <param name="hand"></param>
        public LeakBusterHand(DHPlayerHand hand)
        {
            // The DH2 hand already stores its flags as booleans and its amounts in cents. This
            // mapping is therefore mostly direct, with unit conversion only for StackSize and for
            // the ratio fields.
            try
            {
                OriginalHand = hand;
                HandPokerGame = hand.DHGameToHM2Game();
                GameTypeID = hand.GametypeId;
                // Only the string game number is filled, so GameNumberObject returns the string
                // for DH2 hands.
                GameNumberString = hand.GameNumber;
                PokerSite = Convert.ToInt16(hand.PokerSiteId);
                HandTimestamp = hand.TimestampUtc;

                IsTourney = hand.IsTourney;
                NumberOfPlayers = hand.NumberOfPlayers;
                NumberOfPlayersSawFlop = hand.NumberOfPlayersOnFlop;
                GameTypeDescription = hand.GameType.DHGameTypeToString();
                StakesString = hand.CreateStakesString();
                // The amounts are already in cents, so Convert.ToInt32 only changes the number
                // type. A value outside the int range throws and marks the hand invalid.
                GameInfo = new GameInfo() { AnteInCents = Convert.ToInt32(hand.AnteInCents), BigBlindInCents = Convert.ToInt32(hand.BigBlindInCents), SmallBlindInCents = Convert.ToInt32(hand.SmallBlindInCents), TableSize = hand.MaxPlayers };
                HoleCardString = hand.CardsAsRange();
                HoleCardsAsIntArray = hand.HoleCardsAsIntArray();
                FlopCardsAsIntArray = hand.FlopCardsAsIntArray();
                TurnCard = hand.TurnCardAsInt();
                RiverCard = hand.RiverCardAsInt();
                DidVPIP = hand.DidVPIP;
                DidPFR = hand.DidPFR;
                // Cold calls in or out of position are merged into one flag, as on DH1, but here
                // by OR on booleans instead of testing counters.
                DidColdCall = hand.DidColdCallIp || hand.DidColdCallOop;
                MaxStreetSeen = hand.MaxStreet();
                SawShowdown = hand.Sawshowdown;
                FlopHappened = hand.WasFlop;
                TurnHappened = hand.WasTurn;
                RiverHappened = hand.WasRiver;
                PreflopActionsString = hand.PreflopActions;
                FlopActionsString = hand.FlopActions;
                TurnActionsString = hand.TurnActions;
                RiverActionsString = hand.RiverActions;
                FlopContinuationBetPossible = hand.Flopcontinuationbetpossible;
                FlopContinuationBetMade = hand.Flopcontinuationbetmade;
                TurnContinuationBetPossible = hand.Turncontinuationbetpossible;
                TurnContinuationBetMade = hand.Turncontinuationbetmade;
                RiverContinuationBetPossible = hand.Rivercontinuationbetpossible;
                RiverContinuationBetMade = hand.Rivercontinuationbetmade;
                FacingFlopContinuationBet = hand.Facingflopcontinuationbet;
                // Folding to a flop continuation bet in either position sets the single fold flag.
                FoldedToFlopContinuationBet = hand.FoldToFlopcontinuationbetIP || hand.FoldToFlopcontinuationbetOOP;
                CalledFlopContinuationBet = hand.Calledflopcontinuationbet;
                DidThreeBet = hand.DidThreeBet;
                DidSqueeze = hand.DidSqueeze;
                DidFourBet = hand.Didfourbet;
                FacingPreflopThreeBet = hand.Facedthreebetpreflop;
                FoldedToPreflopThreeBet = hand.Foldedtothreebetpreflop;
                CalledPreflopThreeBet = hand.Calledthreebetpreflop;
                RaisedPreflopThreeBet = hand.Raisedthreebetpreflop;
                FacingPreflopFourBet = hand.Facedfourbetpreflop;
                FirstRaiserPositionType = hand.GetFirstRaiserPositionType();
                FirstThreebetPositionType = hand.GetFirstThreebetPositionType();
                HandBigBlindSize = hand.BigBlind;
                NetAmountWon = hand.NetWon;
                // Zero big blind gives 0 rather than a division error. For example, NetWon -1.00
                // at BigBlind 0.10 gives -10.
                NetBigBlindsWon = hand.BigBlind != 0m ? hand.NetWon / hand.BigBlind : 0m;
                HandCurrency = hand.GetHandCurrency();
                PreflopActionFacingPlayer = hand.GetPreflopActionFacingPlayer();
                Position = hand.GetPosition();
                InPositionOnFlop = hand.PreflopIP;
                OutOfPositionOnFlop = hand.PreflopOOP;
                FlopFacingRaise = hand.FacedRaiseFlop;
                FlopFacingRaiseFold = hand.FoldedFacedRaiseFlop;
                // The all-in street is assigned before the two values derived from it, and the
                // turn-or-earlier test uses the same ordinal span as the other DH paths.
                StreetWentAllIn = hand.GetStreetWentAllIn();
                StreetWentAllInAsInt = (int)StreetWentAllIn;
                AllInOnTurnOrEarlier = StreetWentAllIn >= StreetType.Preflop && StreetWentAllIn <= StreetType.Turn;
                // Equity and EV use the same scaling as DH1. For example, equity 0.5 becomes 500
                // and an EVDiff of 0.75 becomes 75 cents.
                EquityPCTWhenAllin = Convert.ToInt16(1000 * hand.Equity);
                EVDifferenceInCents = Convert.ToInt64(100 * hand.EVDiff);
                // Here the source holds cents, so StackSize is divided down to units while the
                // cents value goes unchanged into EffectiveStackSizeInCents. For example, 15000
                // cents gives a StackSize of 150.00. This is the reverse of the DH1 conversion.
                StackSize = hand.StartingStackInCents / 100m;
                EffectiveStackSizeInCents = hand.StartingStackInCents;
                RiverStackToPotRatio = Convert.ToInt16(hand.RiverStackPotRatio);
                FlopMadeBetPctOfPot = Convert.ToInt16(100 * hand.FlopBetToPotRatio);
                RiverMadeBetPctOfPot = Convert.ToInt16(100 * hand.RiverBetToPotRatio);

                //hand strength calc
                var cards = CardGroup.Parse(hand.HoleCards);
                // The board comes from BoardCards, and the three street checks below follow the
                // same cumulative pattern as the other DH paths.
                var boardCards = BoardCards.FromCards(hand.BoardCards);
                if (boardCards.Street >= Street.Flop)
                {
                    var boardFlop = boardCards.GetBoardOnStreet(Street.Flop);

                    FlopFlushDrawValue = cards.GetFlushDrawType(boardFlop);
                    FlopStraightDrawValue = cards.GetStraightDrawType(boardFlop);
                    FlopMadeHandValue = cards.GetMadeHandType(boardFlop);
                }

                if (boardCards.Street >= Street.Turn)
                {
                    var boardTurn = boardCards.GetBoardOnStreet(Street.Turn);
                    TurnFlushDrawValue = cards.GetFlushDrawType(boardTurn);
                    TurnStraightDrawValue = cards.GetStraightDrawType(boardTurn);
                    TurnMadeHandValue = cards.GetMadeHandType(boardTurn);
                }

                if (boardCards.Street >= Street.River)
                {
                    var boardRiver = boardCards.GetBoardOnStreet(Street.River);
                    RiverMadeHandValue = cards.GetMadeHandType(boardRiver);
                }

                // The integer made-hand values are set last so they agree with the enums computed
                // just above.
                FlopMadeHandValueInt = (int)FlopMadeHandValue;
                TurnMadeHandValueInt = (int)TurnMadeHandValue;
                RiverMadeHandValueInt = (int)RiverMadeHandValue;
            }
            catch (Exception ex)
            {
                // A null hand is logged with an empty game number, because string concatenation
                // treats null as empty.
                LogProvider.Log.Error(this, "Error creating hand:" + hand?.GameNumber, ex);
                _invalid = true;
            }
        }

        /// <summary>
        /// The hand strength on the flop as int
        /// </summary>
        public int FlopMadeHandValueInt { get; set; }
        /// <summary>
        /// The hand strength on the turn as int
        /// </summary>
        public int TurnMadeHandValueInt { get; set; }
        /// <summary>
        /// The hand strength on the river as int
        /// </summary>
        public int RiverMadeHandValueInt { get; set; }

        /// <summary>
        /// The max street hand was seen
        /// </summary>
        public StreetType MaxStreetSeen { get; set; }

        /// <summary>
        /// PreflopActionFacingPlayerType
        /// </summary>
        [ProtoMember(2)]
        public PreflopActionFacingPlayerType PreflopActionFacingPlayer { get; set; }

        /// <summary>
        /// PreflopActionsString
        /// </summary>
        [ProtoMember(3)]
        public string PreflopActionsString { get; set; }

        /// <summary>
        /// FlopActionsString
        /// </summary>
        [ProtoMember(4)]
        public string FlopActionsString { get; set; }

        /// <summary>
        /// TurnActionsString
        /// </summary>
        [ProtoMember(5)]
        public string TurnActionsString { get; set; }

        /// <summary>
        /// RiverActionsString
        /// </summary>
        [ProtoMember(6)]
        public string RiverActionsString { get; set; }

        /// <summary>
        /// Hand was preflop raiser
        /// </summary>
        public bool DidPFR { get; set; }

        /// <summary>
        /// Did squeeze
        /// </summary>
        public bool DidSqueeze { get; set; }

        /// <summary>
        /// The player was in position on the flop
        /// </summary>
        public bool InPositionOnFlop { get; set; }

        /// <summary>
        /// Did Three bet
        /// </summary>
        public bool DidThreeBet { get; set; }

        /// <summary>
        /// Called a preflop 3 bet
        /// </summary>
        public bool CalledPreflopThreeBet { get; set; }

        /// <summary>
        /// Bid four bet
        /// </summary>
        public bool DidFourBet { get; set; }

        /// <summary>
        /// Reached showdown
        /// </summary>
        public bool SawShowdown { get; set; }

        /// <summary>
        /// A flop continuation bet was possible
        /// </summary>
        public bool FlopContinuationBetPossible { get; set; }

        /// <summary>
        /// A flop continuation bet was made
        /// </summary>
        public bool FlopContinuationBetMade { get; set; }

        /// <summary>
        /// A turn continuation bet was possible
        /// </summary>
        public bool TurnContinuationBetPossible { get; set; }

        /// <summary>
        /// A turn continuation bet was made
        /// </summary>
        public bool TurnContinuationBetMade { get; set; }

        /// <summary>
        /// The player faced a raise on the flop and folded
        /// </summary>
        public bool FlopFacingRaiseFold { get; set; }

        /// <summary>
        /// The player went out of position on the flop
        /// </summary>
        public bool OutOfPositionOnFlop { get; set; }

        /// <summary>
        /// Folded to the flop continuation bet
        /// </summary>
        public bool FoldedToFlopContinuationBet { get; set; }

        /// <summary>
        /// The big blind size of the game in dollars
        /// </summary>
        public decimal HandBigBlindSize { get; set; }

        /// <summary>
        /// The game number
        /// </summary>
        [ProtoMember(7)]
        public long GameNumber { get; set; }

        /// <summary>
        /// The player's position in the hand
        /// </summary>
        [ProtoMember(8)]
        public PositionType Position { get; set; }

        /// <summary>
        /// The hole cards the player had, in abstract string form
        /// </summary>
        public string HoleCardString { get; set; }


        /// <summary>
        /// Net number of BB won in the hand
        /// </summary>
        [ProtoMember(9)]
        public decimal NetBigBlindsWon { get; set; }

        /// <summary>
        /// Net amount of money (in unit) won in the hand
        /// </summary>
        [ProtoMember(10)]
        public decimal NetAmountWon { get; set; }

        /// <summary>
        /// All in on or before the turn
        /// </summary>
        public bool AllInOnTurnOrEarlier { get; set; }

        /// <summary>
        /// Equity when player went all in, or -1000 if not
        /// </summary>
        public short EquityPCTWhenAllin { get; set; }

        /// <summary>
        /// Whether the game is a tourney
        /// </summary>
        public bool IsTourney { get; set; }

        /// <summary>
        /// The hand game type
        /// </summary>
        public GameType HandPokerGame { get; set; }

        /// <summary>
        /// The timestamp of the hande
        /// </summary>
        [ProtoMember(11)]
        public DateTime HandTimestamp { get; set; }

        /// <summary>
        /// The number of players in the hand
        /// </summary>
        public int NumberOfPlayers { get; set; }

        /// <summary>
        /// The hand currency USD, etc.
        /// </summary>
        public CurrencyType HandCurrency { get; set; }

        /// <summary>
        /// The street the ia player went all in as an int
        /// </summary>
        [ProtoMember(12)]
        public int StreetWentAllInAsInt { get; set; }

        /// <summary>
        ///The effective stack size at the table, i.e. the smaller of the two ( or more if mult-way action ) stacks
        /// </summary>
        public long EffectiveStackSizeInCents { get; set; }

        /// <summary>
        /// Whether the player faced a preflop 3 bet
        /// </summary>
        public bool FacingPreflopThreeBet { get; set; }

        /// <summary>
        /// Whether the player folded to a preflop 3 bet
        /// </summary>
        public bool FoldedToPreflopThreeBet { get; set; }

        /// <summary>
        /// The position of the first 3 bet in the hand
        /// </summary>
        public short FirstThreebetPositionType { get; set; }

        /// <summary>
        /// Whether the player voluntarily put money in the pot preflop
        /// </summary>
        public bool DidVPIP { get; set; }

        /// <summary>
        /// The river bet size as a percent of the pot
        /// </summary>
        public short RiverMadeBetPctOfPot { get; set; }

        /// <summary>
        /// SPR on the river
        /// </summary>
        public short RiverStackToPotRatio { get; set; }

        /// <summary>
        /// Game type description as string, like "holdem" or "holdem_omaha_fl"
        /// </summary>
        public string GameTypeDescription { get; set; }

        /// <summary>
        /// Game type ID
        /// </summary>
        public int GameTypeID { get; set; }

        /// <summary>
        /// Abstract information about the game, like blind size, ante size, etc.
        /// </summary>
        public IGameInfo GameInfo { get; set; }

        /// <summary>
        /// The type of flush draw on the flop
        /// </summary>
        public FlushDrawType FlopFlushDrawValue { get; set; }

        /// <summary>
        /// Tyep of flush draw on the turn
        /// </summary>
        public FlushDrawType TurnFlushDrawValue { get; set; }

        /// <summary>
        /// The flop bet size as a percent of the pot
        /// </summary>
        public short FlopMadeBetPctOfPot { get; set; }

        /// <summary>
        /// Type of straight draw on the turn
        /// </summary>
        public StraightDrawType TurnStraightDrawValue { get; set; }

        /// <summary>
        /// Made hand on the flop
        /// </summary>
        public MadeHandType FlopMadeHandValue { get; set; }

        /// <summary>
        /// Made hand on the turn
        /// </summary>
        public MadeHandType TurnMadeHandValue { get; set; }

        /// <summary>
        /// Made hand on the river
        /// </summary>
        public MadeHandType RiverMadeHandValue { get; set; }

        /// <summary>
        /// The flop cards as an int array
        /// </summary>
        [ProtoMember(13)]
        public short[] FlopCardsAsIntArray { get; set; }

        /// <summary>
        /// The position of the player who made the first preflop raise
        /// </summary>
        public PositionType FirstRaiserPositionType { get; set; }

        /// <summary>
        /// Whether the hande faced a preflop 4 bet
        /// </summary>
        public bool FacingPreflopFourBet { get; set; }

        /// <summary>
        /// Whether a river continuation bet was possible
        /// </summary>
        public bool RiverContinuationBetPossible { get; set; }

        /// <summary>
        /// Whether a river continuation bet was made
        /// </summary>
        public bool RiverContinuationBetMade { get; set; }

        /// <summary>
        /// Whether the player cold called preflop
        /// </summary>
        public bool DidColdCall { get; set; }

        /// <summary>
        /// The player's stack size in units
        /// </summary>
        public decimal StackSize { get; set; }

        /// <summary>
        /// Whether the player called a flop continuation bet
        /// </summary>
        public bool CalledFlopContinuationBet { get; set; }

        /// <summary>
        /// Whether the player faced a flop continuation bet
        /// </summary>
        public bool FacingFlopContinuationBet { get; set; }

        /// <summary>
        /// The type of straight draw on the flop
        /// </summary>
        public StraightDrawType FlopStraightDrawValue { get; set; }

        /// <summary>
        /// The player raised a preflop 3 bet
        /// </summary>
        public bool RaisedPreflopThreeBet { get; set; }

        /// <summary>
        /// Whether a player faced a raise on the flop
        /// </summary>
        public bool FlopFacingRaise { get; set; }

        /// <summary>
        /// The number of players who saw the flop
        /// </summary>
        public int NumberOfPlayersSawFlop { get; set; }

        /// <summary>
        /// The stakes of the hand
        /// </summary>
        [ProtoMember(14)]
        public string StakesString { get; set; }

        /// <summary>
        /// An array of numbers that represent the player's pocket cards
        /// </summary>
        [ProtoMember(15)]
        public short[] HoleCardsAsIntArray { get; set; }

        /// <summary>
        /// Whether the flop happened
        /// </summary>
        public bool FlopHappened { get; set; }

        /// <summary>
        /// Whether the turn happened
        /// </summary>
        public bool TurnHappened { get; set; }

        /// <summary>
        /// Whether the river happened
        /// </summary>
        public bool RiverHappened { get; set; }

        /// <summary>
        /// The turn card as a number
        /// </summary>
        [ProtoMember(16)]
        public short TurnCard { get; set; }

        /// <summary>
        /// The river card as a number
        /// </summary>
        [ProtoMember(17)]
        public short RiverCard { get; set; }

        /// <summary>
        /// THe difference between the player actual winnings/losses and their winnings/losses apportioned by percent of pot equity they held when they all in in cents
        /// </summary>
        [ProtoMember(18)]
        public long EVDifferenceInCents { get; set; }

        /// <summary>
        /// The street the player went all in as an enum
        /// </summary>
        [ProtoMember(19)]
        public StreetType StreetWentAllIn { get; set; }

        /// <summary>
        /// Poker site as a number
        /// </summary>
        [ProtoMember(20)]
        public short PokerSite { get; set; }

        /// <summary>
        /// The game number as a string
        /// </summary>
        [ProtoMember(21)]
        public string GameNumberString { get; set; }

        /// <summary>
        /// Loosely typed game number to be passed around
        /// </summary>
        public object GameNumberObject
        {
            // The string form wins when it has content; otherwise the numeric GameNumber is
            // returned, boxed as a long. The HM3, dictionary and DH2 paths fill the string, while
            // the HM2 and DH1 paths fill the number.
            get
            {
                // Null and empty strings both fall through to the numeric value. For example, an
                // empty GameNumberString with GameNumber 0 returns 0.
                if (!string.IsNullOrEmpty(GameNumberString))
                {
                    return GameNumberString;
                }
                // The long is boxed into an object each time the property is read.
                return GameNumber;
            }
        }
    }
}
