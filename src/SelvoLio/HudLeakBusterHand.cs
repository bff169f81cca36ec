/*
 * Turns hand records from several sources into one leak-buster hand type. HM3 and HM2 hands are
 * passed to the base class. The DH and DH2 constructors only keep the source object. The
 * dictionary constructor fills every property itself from DicExtension lookups. Some of its values
 * are worked out from fields set earlier in the same constructor, so the order of its assignments
 * matters.
 */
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
        /// <summary>
        /// Hands the HM3 hand to the base constructor and adds nothing of its own.
        /// </summary>
        public HudLeakBusterHand(HM3PlayerHand hand) : base(hand)
        {
        }

        /// <summary>
        /// Hands the HM2 hand to the base constructor and adds nothing of its own.
        /// </summary>
        public HudLeakBusterHand(IHM2PlayerHand hand) : base(hand)
        {
        }

        /// <summary>
        /// Calls the parameterless base constructor and sets only OriginalHand, so every other
        /// property keeps whatever value the base class gives it.
        /// </summary>
        public HudLeakBusterHand(DH.Playerstatistic hand)
        {
            OriginalHand = hand;
        }

        /// <summary>
        /// Reads one hand from a dictionary row. Each property comes from its own DicExtension
        /// helper. A few values are then derived from properties set a few lines above.
        /// </summary>
        public HudLeakBusterHand(Dictionary<string, object> hand)
        {
            OriginalHand = hand;

            HandPokerGame = DicExtension.GetGameType(hand);
            GameTypeID = hand.GetGameTypeId();
            GameNumberString = DicExtension.GetHandNumber(hand);
            PokerSite = DicExtension.GetSiteId(hand);
            HandTimestamp = DicExtension.GetDatePlayed(hand);
            // Set to false for every dictionary row; nothing in the row is read for it.
            IsTourney = false;
            NumberOfPlayers = DicExtension.GetPlayerCount(hand);
            NumberOfPlayersSawFlop = DicExtension.GetFlopPlayerCount(hand);
            GameTypeDescription = DicExtension.GetTournamentBuyin(hand);
            StakesString = DicExtension.GetLimitName(hand);

            // Amounts are scaled by 100 into whole cents, so an ante of 0.25 becomes 25.
            GameInfo = new GameInfo()
            {
                AnteInCents = Convert.ToInt32(DicExtension.GetAmountAnte(hand) * 100),
                BigBlindInCents = Convert.ToInt32(DicExtension.GetAmountBigBlind(hand) * 100),
                SmallBlindInCents = Convert.ToInt32(DicExtension.GetAmountSmallBlind(hand) * 100),
                TableSize = DicExtension.GetCardCount(hand)
            };
            HoleCardString = DicExtension.GetHoleCardString(hand);

            HoleCardsAsIntArray = DicExtension.GetHoleCardValues(hand);
            FlopCardsAsIntArray = DicExtension.GetBoardCards(hand);
            TurnCard = DicExtension.GetFlopCards(hand);
            RiverCard = DicExtension.GetRiverCards(hand);
            DidVPIP = DicExtension.GetFlgVpip(hand);
            DidPFR = DicExtension.GetFlgPreFlopRaised(hand);
            DidColdCall = DicExtension.GetFlgColdCall(hand);
            MaxStreetSeen = DicExtension.GetStreetHandLeft(hand);
            SawShowdown = DicExtension.GetFlgShowdown(hand);
            // Depends on FlopCardsAsIntArray having just been set. First() throws if the array is
            // empty. A first value of zero or less means no flop was dealt.
            FlopHappened = FlopCardsAsIntArray.First() > 0;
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

            FirstThreebetPositionType = (byte)DicExtension.GetFirst3BetPositionType(hand);

            HandBigBlindSize = DicExtension.GetBigBlindAmount(hand);
            NetAmountWon = DicExtension.GetWonAmount(hand);
            // The zero check prevents division by zero when no big blind is found. For example, 20
            // won at a big blind of 2 gives 10, and any amount with a big blind of 0 gives 0.
            NetBigBlindsWon = HandBigBlindSize != 0 ? NetAmountWon / HandBigBlindSize : 0;
            HandCurrency = DicExtension.GetCurrencyType(hand);
            PreflopActionFacingPlayer = DicExtension.GetPreflopActionFacingPlayerType(hand);

            Position = DicExtension.GetPositionType(hand);
            InPositionOnFlop = DicExtension.GetFlgFlopHasPosition(hand);
            // Depends on MaxStreetSeen and InPositionOnFlop being set first. A hand that ended
            // before the flop counts as neither in position nor out of position.
            OutOfPositionOnFlop = MaxStreetSeen >= StreetType.Flop && !InPositionOnFlop;
            FlopFacingRaise = DicExtension.GetFlgFlopFaceARaise(hand);
            FlopFacingRaiseFold = DicExtension.GetFlgPreflopFoldToRaise(hand);
            StreetWentAllIn = DicExtension.GetAllinStreetType(hand);
            // Stores the same all-in street as its numeric enum value, for code that needs an int.
            StreetWentAllInAsInt = (int)StreetWentAllIn;
            // Relies on the StreetType order running Preflop through Turn, so any value between
            // them counts as an all-in on the turn or earlier.
            AllInOnTurnOrEarlier = StreetWentAllIn >= StreetType.Preflop && StreetWentAllIn <= StreetType.Turn;
            EquityPCTWhenAllin = DicExtension.GetEquityPercentage(hand);
            EVDifferenceInCents = DicExtension.GetLuckAmount(hand);

            StackSize = DicExtension.GetAfterAmount(hand);
            EffectiveStackSizeInCents = DicExtension.GetPlayerStackSize(hand);
            RiverStackToPotRatio = DicExtension.GetPlayerBigBlindEffectiveStackAmount(hand);
            FlopMadeBetPctOfPot = DicExtension.GetFlopBetOutSize(hand);
            RiverMadeBetPctOfPot = DicExtension.GetRiverBetOutSize(hand);
        }

        /// <summary>
        /// Like the DH constructor, this one sets only OriginalHand and leaves the other properties
        /// at their base defaults.
        /// </summary>
        public HudLeakBusterHand(DH2.DHPlayerHand hand)
        {
            OriginalHand = hand;
        }
    }
}
