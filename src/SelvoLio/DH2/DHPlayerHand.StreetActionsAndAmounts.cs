/*
 * Derives flags, counts and amounts for one player's hand from the flop, turn and river info
 * objects and from preflop fields, all as read-only computed properties that recompute on every
 * read. Per-street accessors fall back to an empty string, zero or a None/NoCBet value when a
 * street's info is null. The higher-level flags (facing or folding to a bet, probe-bet chances,
 * aggression counts, pot type) test prefixes and characters of those action strings. Cent amounts
 * feed the pot and river-win totals, and the InBB values divide them by the big blind.
 */
using System;
using System.Linq;
using LeakBustrExtentions;

namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {
        /// <summary>
        /// True only when the flop string is exactly "F" or starts with "XF", so "XF" counts but
        /// "XCF" does not.
        /// </summary>
        public bool FoldedFlop => FlopActions.Length > 0 && (FlopActions.Equals("F") || FlopActions.StartsWith("XF"));
        public bool FacedBetOnFlop
        {
            get
            {
                if (FlopActions.Length > 0)
                {
                    // "X" alone gives false, while "XR" or "XC" gives true because a second
                    // character follows the "X"; a bare "F" also counts, but "FX" does not.
                    return FlopActions.StartsWith("XC") || FlopActions.StartsWith("N") || (FlopActions.StartsWith("X") && FlopActions.Length > 1) || FlopActions.Equals("F");
                }
                return false;
            }
        }
        /// <summary>
        /// Uses the same test as FoldedFlop, applied to the river string.
        /// </summary>
        public bool RiverVsBetFold => RiverActions.Length > 0 && (RiverActions.Equals("F") || RiverActions.StartsWith("XF"));
        /// <summary>
        /// Needs a flop continuation bet, no turn reached and a won hand, so a c-bet that won only
        /// after the turn is not counted.
        /// </summary>
        public bool FlopCBetSuccess => Flopcontinuationbetmade && !WasTurn && Wonhand;

        public bool DidCheckTurn => TurnActions.Length > 0 && TurnActions.StartsWith("X");
        public long TotalCallAmountOnRiver => RiverInfo?.CallAmountInCents ?? 0;

        /// <summary>
        /// Adds rake and the player's total contribution back onto the amount won, then subtracts
        /// the river call. Example: won 500, rake 20, put in 300, river call 100 gives 720. It is
        /// zero unless a river bet was faced, the river string starts with neither "N" nor "XC",
        /// the hand was won and the call is positive.
        /// </summary>
        public long TotalWonAmountOnRiverCall =>
            (FacedBetOnRiver && !RiverActions.StartsWith("N") && !RiverActions.StartsWith("XC") && Wonhand && TotalCallAmountOnRiver > 0)
                ? Totalamountwonincents + HandRakeInCents + TotalAmountPutInPotInCents - TotalCallAmountOnRiver
                : 0;

        /// <summary>
        /// Preflop adds bet, call and post amounts, while each later street adds bet, call and
        /// raise; a street with null info contributes 0.
        /// </summary>
        public long TotalAmountPutInPotInCents =>
            BetAmountPreflopInCents +
            CallAmountPreflopInCents +
            PostAmountPreflopInCents +
            BetAmountFlopInCents +
            CallAmountFlopInCents +
            RaiseAmountFlopInCents +
            BetAmountTurnInCents +
            CallAmountTurnInCents +
            RaiseAmountTurnInCents +
            BetAmountRiverInCents +
            CallAmountRiverInCents +
            RaiseAmountRiverInCents;


        /// <summary>
        /// True only for a non-preflop-raiser whose single-, three- or four-bet aggressor sits at a
        /// higher position number, while out of position on the flop with a flop string of exactly
        /// "X".
        /// </summary>
        public bool CouldProbeBetTurn
        {
            get
            {
                if (!DidPFR)
                {
                    // For the single-raised case the comparison flips with player count: with more
                    // than two players the first raiser must rank higher, but heads-up it must
                    // rank lower than the player.
                    if ((IsSRP && ((NumberOfPlayers > 2 && PositionToInt(FirstRaiserPosition) > PositionToInt(Position)) || (NumberOfPlayers == 2 && PositionToInt(FirstRaiserPosition) < PositionToInt(Position)))) ||
                        (In3BetPot && PositionToInt(ThreeBettorPosition) > PositionToInt(Position)) ||
                        (In4BetPot && PositionToInt(FourBettorPosition) > PositionToInt(Position)))
                    {
                        // Both streets must have actions, and the turn must open with "F" or "X";
                        // any other turn start returns false.
                        if (FlopActions.Length > 0 && TurnActions.Length > 0 && FlopOutOfPosition && FlopActions.Equals("X"))
                            return TurnActions.StartsWith("F") || TurnActions.StartsWith("X");
                    }
                }
                return false;
            }
        }

        public bool CouldProbeBetRiver
        {
            get
            {
                if (!DidPFR)
                {
                    if ((IsSRP && ((NumberOfPlayers > 2 && PositionToInt(FirstRaiserPosition) > PositionToInt(Position)) || (NumberOfPlayers == 2 && PositionToInt(FirstRaiserPosition) < PositionToInt(Position)))) ||
                        (In3BetPot && PositionToInt(ThreeBettorPosition) > PositionToInt(Position)) ||
                        (In4BetPot && PositionToInt(FourBettorPosition) > PositionToInt(Position)))
                    {
                        // Uses the same pot-type and position test as the turn version, but needs
                        // both flop and turn strings to be exactly "X" and the river to open with
                        // "F" or "X".
                        if (FlopActions.Length > 0 && TurnActions.Length > 0 && RiverActions.Length > 0 && FlopOutOfPosition && FlopActions.Equals("X") && TurnActions.Equals("X"))
                            return RiverActions.StartsWith("F") || RiverActions.StartsWith("X");
                    }
                }
                return false;
            }
        }


        public bool FacedDelayedCBet => TurnCBetSituation == EnumCBetSituation.FacingDelayedCBet;
        /// <summary>
        /// Null street info becomes an empty string, so callers can use Length, StartsWith and
        /// Equals without null checks.
        /// </summary>
        public string FlopActions => FlopInfo?.Actions ?? string.Empty;
        public string TurnActions => TurnInfo?.Actions ?? string.Empty;
        public string RiverActions => RiverInfo?.Actions ?? string.Empty;

        /// <summary>
        /// A street with null info reports 0 cents for every amount.
        /// </summary>
        public long BetAmountFlopInCents => FlopInfo?.BetAmountInCents ?? 0;
        public long RaiseAmountFlopInCents => FlopInfo?.RaiseAmountInCents ?? 0;
        public long CallAmountFlopInCents => FlopInfo?.CallAmountInCents ?? 0;
        public long BetAmountTurnInCents => TurnInfo?.BetAmountInCents ?? 0;
        public long RaiseAmountTurnInCents => TurnInfo?.RaiseAmountInCents ?? 0;
        public long CallAmountTurnInCents => TurnInfo?.CallAmountInCents ?? 0;
        public long BetAmountRiverInCents => RiverInfo?.BetAmountInCents ?? 0;
        public long RaiseAmountRiverInCents => RiverInfo?.RaiseAmountInCents ?? 0;
        public long CallAmountRiverInCents => RiverInfo?.CallAmountInCents ?? 0;

        /// <summary>
        /// A missing street reads as NoCBet, and the situation accessors below read as None.
        /// </summary>
        public EnumCBetSituation FlopCBetSituation => FlopInfo?.CBetSituation ?? EnumCBetSituation.NoCBet;
        public EnumCBetSituation TurnCBetSituation => TurnInfo?.CBetSituation ?? EnumCBetSituation.NoCBet;
        public EnumCBetSituation RiverCBetSituation => RiverInfo?.CBetSituation ?? EnumCBetSituation.NoCBet;

        public EnumPostFlopSituation FlopSituation => FlopInfo?.Situation ?? EnumPostFlopSituation.None;
        public EnumPostFlopSituation TurnSituation => TurnInfo?.Situation ?? EnumPostFlopSituation.None;
        public EnumPostFlopSituation RiverSituation => RiverInfo?.Situation ?? EnumPostFlopSituation.None;

        public EnumPostFlopThreeBetSituation FlopThreeBetSituation => FlopInfo?.ThreeBetPlusSituation ?? EnumPostFlopThreeBetSituation.None;
        public EnumPostFlopThreeBetSituation TurnThreeBetSituation => TurnInfo?.ThreeBetPlusSituation ?? EnumPostFlopThreeBetSituation.None;
        public EnumPostFlopThreeBetSituation RiverThreeBetSituation => RiverInfo?.ThreeBetPlusSituation ?? EnumPostFlopThreeBetSituation.None;
        public string ActionOnFlopThreeBet => FlopInfo?.ActionOnThreeBetPlus ?? string.Empty;
        public string ActionOnTurnThreeBet => TurnInfo?.ActionOnThreeBetPlus ?? string.Empty;
        public string ActionOnRiverThreeBet => RiverInfo?.ActionOnThreeBetPlus ?? string.Empty;

        /// <summary>
        /// Needs an unopened or limped pot, a preflop string starting with "N" that is longer than
        /// one character, and a defined three-bettor position.
        /// </summary>
        public bool Facedthreebetpreflop => FacingUnraisedPreflop && PreflopActions.StartsWith("N") && PreflopActions.Length > 1 && ThreeBettorPosition != EnumPosition.Undefined;
        public bool FacingUnraisedPreflop => PreflopFacingAction == EnumFacingPreflop.Unopened || PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers;
        /// <summary>
        /// Compares integer values, so this depends on the street enum being ordered preflop, flop,
        /// turn, river.
        /// </summary>
        public bool SawFlop => (int)MaxStreetSeen >= (int)HandHistories.Objects.Cards.Street.Flop;
        public bool SawTurn => (int)MaxStreetSeen >= (int)HandHistories.Objects.Cards.Street.Turn;
        public bool SawRiver => (int)MaxStreetSeen >= (int)HandHistories.Objects.Cards.Street.River;


        /// <summary>
        /// Counts each preflop character that IsMember matches against "RBOM"; an empty string
        /// yields 0.
        /// </summary>
        public int PreflopTotalRaises => PreflopActions.Length > 0 ? PreflopActions.Count(x => x.IsMember("RBOM")) : 0;
        public int FlopTotalBetsAndRaises => FlopActions.Length > 0 ? FlopActions.Count(x => x.IsMember("RB")) : 0;
        public int TurnTotalBetsAndRaises => TurnActions.Length > 0 ? TurnActions.Count(x => x.IsMember("RB")) : 0;
        public int RiverTotalBetsAndRaises => RiverActions.Length > 0 ? RiverActions.Count(x => x.IsMember("RB")) : 0;

        public int PreflopTotalCalls => PreflopActions.Length > 0 ? PreflopActions.Count(x => x.IsMember("C")) : 0;
        public int FlopTotalCalls => FlopActions.Length > 0 ? FlopActions.Count(x => x.IsMember("C")) : 0;
        public int TurnTotalCalls => TurnActions.Length > 0 ? TurnActions.Count(x => x.IsMember("C")) : 0;
        public int RiverTotalCalls => RiverActions.Length > 0 ? RiverActions.Count(x => x.IsMember("C")) : 0;

        /// <summary>
        /// Unlike FacedBetOnFlop, any flop string starting with "F" counts here, not just exactly
        /// "F"; the turn and river versions apply the same test.
        /// </summary>
        public bool FacingFlopBet => FlopActions.Length > 0 && (FlopActions.StartsWith("XC") || FlopActions.StartsWith("N") || (FlopActions.StartsWith("X") && FlopActions.Length > 1) || FlopActions.StartsWith("F"));
        public bool FacingTurnBet => TurnActions.Length > 0 && (TurnActions.StartsWith("XC") || TurnActions.StartsWith("N") || (TurnActions.StartsWith("X") && TurnActions.Length > 1) || TurnActions.StartsWith("F"));
        public bool FacingRiverBet => RiverActions.Length > 0 && (RiverActions.StartsWith("XC") || RiverActions.StartsWith("N") || (RiverActions.StartsWith("X") && RiverActions.Length > 1) || RiverActions.StartsWith("F"));
        /// <summary>
        /// Only exact strings match, so "XCF" or "FX" return false.
        /// </summary>
        public bool FoldedToRiverBet => RiverActions.Length > 0 && (RiverActions.Equals("XF") || RiverActions.Equals("F"));



        /// <summary>
        /// A check-raise scores 2; otherwise a flop continuation bet or no bets or raises scores 0,
        /// and any other bet or raise scores 1. The turn and river versions have no c-bet
        /// exclusion.
        /// </summary>
        public int FlopTrueAggressionBets => !DidFlopCheckRaise ? ((Flopcontinuationbetmade || FlopTotalBetsAndRaises <= 0) ? 0 : 1) : 2;
        public int TurnTrueAggressionBets => !DidTurnCheckRaise ? (TurnTotalBetsAndRaises <= 0 ? 0 : 1) : 2;
        public int RiverTrueAggressionBets => !DidRiverCheckRaise ? (RiverTotalBetsAndRaises <= 0 ? 0 : 1) : 2;
        /// <summary>
        /// The ante is multiplied by the player count; for example, ante 10 with 6 players, 50/100
        /// blinds and no straddle gives 210.
        /// </summary>
        public long MandatoryPreflopTotalPostAmount => GameType.Anteincents * NumberOfPlayers + SmallBlindInCents + BigBlindInCents + StraddleInCents;
        /// <summary>
        /// A player who reached showdown and lost is not treated as folded.
        /// </summary>
        public bool PlayerFolded => !Sawshowdown && !Wonhand;

        /// <summary>
        /// In position means the relative position equals the active-player count; out of position
        /// is any smaller value, and both are false before the street is seen.
        /// </summary>
        public bool FlopInPosition => SawFlop && NumberOfActivePlayersOnFlop > 0 && FlopRelativePosition == NumberOfActivePlayersOnFlop;
        public bool FlopOutOfPosition => SawFlop && FlopRelativePosition < NumberOfActivePlayersOnFlop;

        public bool TurnInPosition => SawTurn && NumberOfActivePlayersOnTurn > 0 && TurnRelativePosition == NumberOfActivePlayersOnTurn;
        public bool TurnOutOfPosition => SawTurn && TurnRelativePosition < NumberOfActivePlayersOnTurn;

        public bool RiverInPosition => SawRiver && NumberOfActivePlayersOnRiver > 0 && RiverRelativePosition == NumberOfActivePlayersOnRiver;
        public bool RiverOutOfPosition => SawRiver && RiverRelativePosition < NumberOfActivePlayersOnRiver;


        /// <summary>
        /// The raise count selects the pot type, and a preflop string ending in "F" excludes a
        /// player who folded preflop.
        /// </summary>
        public bool In3BetPot => PreflopRaisesAmount == 2 && !PreflopActions.EndsWith("F");
        public bool In4BetPot => PreflopRaisesAmount == 3 && !PreflopActions.EndsWith("F");
        public bool IsSRP => PreflopRaisesAmount == 1 && !PreflopActions.EndsWith("F");

        /// <summary>
        /// A zero big blind returns 0 instead of dividing; for example, 250 cents with a 100-cent
        /// big blind gives 2.5.
        /// </summary>
        public double BetAmountPreflopInBB => BigBlindInCents == 0 ? 0 : (double)BetAmountPreflopInCents / BigBlindInCents;
        public double CallAmountPreflopInBB => BigBlindInCents == 0 ? 0 : (double)CallAmountPreflopInCents / BigBlindInCents;
        public double PostAmountPreflopInBB => BigBlindInCents == 0 ? 0 : (double)PostAmountPreflopInCents / BigBlindInCents;

        public double BetAmountFlopInBB => BigBlindInCents == 0 ? 0 : (double)BetAmountFlopInCents / BigBlindInCents;
        public double RaiseAmountFlopInBB => BigBlindInCents == 0 ? 0 : (double)RaiseAmountFlopInCents / BigBlindInCents;
        public double CallAmountFlopInBB => BigBlindInCents == 0 ? 0 : (double)CallAmountFlopInCents / BigBlindInCents;
    }
}
