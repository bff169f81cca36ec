using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using SelvoLio;
using SelvoLio.HM3;
using System.Linq.Expressions;
using SelvoLio.HM2;
namespace SelvoLio
{
    public class HudLeakBusterHand: LeakBusterHand
    {
        public HudLeakBusterHand(HM3PlayerHand hand) : base(hand)
        {
        }

        public HudLeakBusterHand(IHM2PlayerHand hand) : base(hand)
        {
        }

        /// <summary>
        /// Only keeps the source record; every other field stays at its default.
        /// </summary>
        public HudLeakBusterHand(DH.Playerstatistic hand)
        {
            OriginalHand = hand;
        }

        /// <summary>
        /// Fills every field from the dictionary in this order; the flop, turn and river flags, the
        /// big blind result and the out of position flag read fields set earlier.
        /// </summary>
        public HudLeakBusterHand(Dictionary<string, object> hand)
        {
            OriginalHand = hand;

            HandPokerGame = (PreflopHandEnum)hand.GetHandPokerGame();
            GameTypeID = hand.GetGameTypeID();
            GameNumberString = hand.GetGameNumberString();
            PokerSite = (PokerSites)hand.GetPokerSite();
            HandTimestamp = hand.GetHandTimestamp();
            // Hands built from a field dictionary are always treated as cash games, whatever the
            // dictionary holds.
            IsTourney = false;
            NumberOfPlayers = hand.GetNumberOfPlayers();
            NumberOfPlayersSawFlop = hand.GetNumberOfPlayersSawFlop();
            GameTypeDescription = hand.GetGameTypeDescription();
            StakesString = hand.GetStakesString();

            // Blinds and ante are converted to whole cents, rounding to even at half a cent, so
            // 0.025 becomes 2 cents, not 3.
            GameInfo = new GameInfo()
            {
                AnteInCents = Convert.ToInt32(hand.GetAnte() * 100),
                BigBlindInCents = Convert.ToInt32(hand.GetBigBlind() * 100),
                SmallBlindInCents = Convert.ToInt32(hand.GetSmallBlind() * 100),
                TableSize = hand.GetTableSize()
            };
            HoleCardString = hand.GetHoleCardString();

            HoleCardsAsIntArray = hand.GetHoleCardsAsIntArray();
            FlopCardsAsIntArray = hand.GetFlopCardsAsIntArray();
            TurnCard = hand.GetTurnCard();
            RiverCard = hand.GetRiverCard();
            DidVPIP = hand.GetDidVPIP();
            DidPFR = hand.GetDidPFR();
            DidColdCall = hand.GetDidColdCall();
            MaxStreetSeen = hand.GetMaxStreetSeen();
            SawShowdown = hand.GetSawShowdown();
            // Assumes the flop array has at least one element; First() throws on an empty array. A
            // first card of 0 or less means no flop was dealt.
            FlopHappened = FlopCardsAsIntArray.First() > 0;
            TurnHappened = TurnCard > 0;
            RiverHappened = RiverCard > 0;

            PreflopActionsString = hand.GetPreflopActionsString();
            FlopActionsString = hand.GetFlopActionsString();
            TurnActionsString = hand.GetTurnActionsString();
            RiverActionsString = hand.GetRiverActionsString();
            FlopContinuationBetPossible = hand.GetFlopContinuationBetPossible();
            FlopContinuationBetMade = hand.GetFlopContinuationBetMade();
            TurnContinuationBetPossible = hand.GetTurnContinuationBetPossible();
            TurnContinuationBetMade = hand.GetTurnContinuationBetMade();

            RiverContinuationBetPossible = hand.GetRiverContinuationBetPossible();
            RiverContinuationBetMade = hand.GetRiverContinuationBetMade();
            FacingFlopContinuationBet = hand.GetFacingFlopContinuationBet();
            FoldedToFlopContinuationBet = hand.GetFoldedToFlopContinuationBet();
            CalledFlopContinuationBet = hand.GetCalledFlopContinuationBet();
            DidThreeBet = hand.GetDidThreeBet();
            DidSqueeze = hand.GetDidSqueeze();
            DidFourBet = hand.GetDidFourBet();
            FacingPreflopThreeBet = hand.GetFacingPreflopThreeBet();
            FoldedToPreflopThreeBet = hand.GetFoldedToPreflopThreeBet();
            CalledPreflopThreeBet = hand.GetCalledPreflopThreeBet();
            RaisedPreflopThreeBet = hand.GetRaisedPreflopThreeBet();
            FacingPreflopFourBet = hand.GetFacingPreflopFourBet();

            FirstRaiserPositionType = (byte)hand.GetFirstRaiserPositionType();

            FirstThreebetPositionType = (byte)hand.GetFirstThreebetPositionType();

            HandBigBlindSize = hand.GetHandBigBlindSize();
            NetAmountWon = hand.GetNetAmountWon();
            // Net result in big blinds: 150 won with a big blind of 50 gives 3; a zero big blind
            // gives 0 rather than a division by zero.
            NetBigBlindsWon = HandBigBlindSize != 0 ? NetAmountWon / HandBigBlindSize : 0;
            HandCurrency = hand.GetHandCurrency();
            PreflopActionFacingPlayer = hand.GetPreflopActionFacingPlayer();

            Position = hand.GetPosition();
            InPositionOnFlop = hand.GetInPositionOnFlop();
            // Out of position only when the flop was seen and the player was not in position; a
            // hand ending preflop is neither.
            OutOfPositionOnFlop = MaxStreetSeen >= Street.Flop && !InPositionOnFlop;
            FlopFacingRaise = hand.GetFlopFacingRaise();
            FlopFacingRaiseFold = hand.GetFlopFacingRaiseFold();
            StreetWentAllIn = (AllinEnum)hand.GetStreetWentAllIn();
            StreetWentAllInAsInt = (int)StreetWentAllIn;
            // Relies on the AllinEnum order running Preflop through Turn, so any value between
            // them counts as an all-in on the turn or earlier.
            AllInOnTurnOrEarlier = StreetWentAllIn >= AllinEnum.Preflop && StreetWentAllIn <= AllinEnum.Turn;
            EquityPCTWhenAllin = hand.GetEquityPCTWhenAllin();
            EVDifferenceInCents = hand.GetEVDifferenceInCents();

            StackSize = hand.GetStackSize();
            EffectiveStackSizeInCents = hand.GetEffectiveStackSizeInCents();
            RiverStackToPotRatio = hand.GetRiverStackToPotRatio();
            FlopMadeBetPctOfPot = hand.GetFlopMadeBetPctOfPot();
            RiverMadeBetPctOfPot = hand.GetRiverMadeBetPctOfPot();
        }

        /// <summary>
        /// Only keeps the source record; every other field stays at its default.
        /// </summary>
        public HudLeakBusterHand(DH2.DHPlayerHand hand)
        {
            OriginalHand = hand;
        }
    }
}
