/*
 * Derived per-hand flags for one player, each recomputed on every read from per-street action
 * strings, situation enums, positions and counters declared elsewhere in the partial class;
 * nothing is stored here. Most flags first check a situation, such as a continuation-bet or steal
 * enum, a position ordering or a raise count. They then test whether a street's action string
 * starts with, or exactly equals, a string fetched from Strings.GetObject by key and cast to
 * string. Many "Did" flags are built as the matching "Could" flag plus one more prefix test, so
 * changing a "Could" rule also changes its "Did" partner. Every read repeats those lookups,
 * because no result is cached.
 */
using HandHistories.Objects.Cards;
using ProtoBuf;
using System;
using WelleRiaDataProxy;
namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {
        /// <summary>
        /// True only when the river situation is FacingCBet and the river action string starts with
        /// either of two keyed prefixes; the turn version below uses the same key pair.
        /// </summary>
        public bool Foldedtorivercontinuationbet => (RiverCBetSituation == EnumCBetSituation.FacingCBet && (RiverActions.StartsWith((string)Strings.GetObject("509e300b-2d72-4e07-bb04-39dc7c19f952")) || RiverActions.StartsWith((string)Strings.GetObject("857a4ff0-d840-47b2-8b24-a5a51c2e422a"))));
        /// <summary>
        /// Accepts either of two keyed prefixes (58db…, a089…); DidRaiseFlop, DidRaiseTurn and
        /// DidRaiseRiver test the same pair without the continuation-bet condition.
        /// </summary>
        public bool Raisedturncontinuationbet => (TurnCBetSituation == EnumCBetSituation.FacingCBet && (TurnActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || TurnActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552"))));
        public bool Raisedrivercontinuationbet => (RiverCBetSituation == EnumCBetSituation.FacingCBet && (RiverActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || RiverActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552"))));
        /// <summary>
        /// All three conditions must hold: the player's position passes IsSB, the steal situation
        /// is FacingSteal, and the preflop string starts with the 58db… prefix also used by
        /// DidOpenRaise and DidSqueeze.
        /// </summary>
        public bool Smallblindstealreraised => (Position.IsSB() && StealSituation == EnumStealSituation.FacingSteal && PreflopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")));
        public bool Wonshowdown => Wonhand && MaxStreetSeen == Street.Showdown;
        /// <summary>
        /// Unlike the turn and river variants, this gates on the Facingflopcontinuationbet property
        /// rather than comparing FlopCBetSituation to FacingCBet directly.
        /// </summary>
        public bool Raisedflopcontinuationbet => (Facingflopcontinuationbet && (FlopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || FlopActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552"))));
        public bool Wonhandwhensawflop => (SawFlop && Wonhand);
        /// <summary>
        /// Requires CBetPossible, not FacingCBet, because it describes the player's own bet; the
        /// 4fcb… prefix is the one the donk-bet and float flags test for.
        /// </summary>
        public bool Flopcontinuationbetmade => (FlopCBetSituation == EnumCBetSituation.CBetPossible && FlopActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        public bool Foldedtoturncontinuationbet => (TurnCBetSituation == EnumCBetSituation.FacingCBet && (TurnActions.StartsWith((string)Strings.GetObject("509e300b-2d72-4e07-bb04-39dc7c19f952")) || TurnActions.StartsWith((string)Strings.GetObject("857a4ff0-d840-47b2-8b24-a5a51c2e422a"))));
        /// <summary>
        /// Needs a three-bet to be allowed and a preflop raise followed by at least one caller; an
        /// unopened pot or a lone raiser gives false.
        /// </summary>
        public bool Couldsqueeze => (No3BetPossible == false && (PreflopFacingAction == EnumFacingPreflop.RaiserAndMultipleCallers || PreflopFacingAction == EnumFacingPreflop.RaiserAndCaller));
        public bool DidSqueeze => (Couldsqueeze && PreflopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")));
        /// <summary>
        /// Uses its own key pair (509c…, 7ae0…); the prefixes for fold and raise are different
        /// keys.
        /// </summary>
        public bool Calledrivercontinuationbet => (RiverCBetSituation == EnumCBetSituation.FacingCBet && (RiverActions.StartsWith((string)Strings.GetObject("509c02b5-4966-433d-a35d-3d5597a5553e")) || RiverActions.StartsWith((string)Strings.GetObject("7ae09d58-adc0-4112-858b-1d9f666d538b"))));
        public bool FirstRaiser => (PreflopFacingAction == EnumFacingPreflop.Unopened && PreflopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")));
        public bool StealPossible => StealSituation == EnumStealSituation.StealPossible;
        public bool StealMade => (StealPossible && PreflopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")));
        /// <summary>
        /// Also needs at least two characters of preflop action, so a one-character string is false
        /// even after facing a three-bet.
        /// </summary>
        public bool Couldfourbet => (No4BetPossible == false && Facedthreebetpreflop && PreflopActions.Length > 1);
        /// <summary>
        /// Its prefix key (a7f2…) is used nowhere else in this file, so this test differs from the
        /// single-raise prefix checks.
        /// </summary>
        public bool Didfourbet => (Couldfourbet && PreflopActions.StartsWith((string)Strings.GetObject("a7f24415-93fe-4b56-b9b7-ecee39c7400e")));
        public bool Bigblindstealfolded => (Bigblindstealfaced && PreflopActions.StartsWith((string)Strings.GetObject("509e300b-2d72-4e07-bb04-39dc7c19f952")));
        public bool Smallblindstealfolded => (Smallblindstealfaced && PreflopActions.StartsWith((string)Strings.GetObject("509e300b-2d72-4e07-bb04-39dc7c19f952")));
        public bool DidOpenRaise => (PreflopFacingAction == EnumFacingPreflop.Unopened && PreflopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")));
        /// <summary>
        /// Each per-street check-raise flag only looks at its own street's prefix, so this is true
        /// if any one street matches.
        /// </summary>
        public bool DidCheckRaise => (DidFlopCheckRaise || DidTurnCheckRaise || DidRiverCheckRaise);
        public bool CouldCheckRaise => (CouldFlopCheckRaise || CouldTurnCheckRaise || CouldRiverCheckRaise);
        public bool IsRaisedLimpers => ((PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers) && PreflopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")));
        /// <summary>
        /// Requires exactly two preflop raises; a count of 1 or 3 both give false.
        /// </summary>
        public bool IsRelative3BetPosition => (IsRelativePosition && PreflopRaisesAmount == 2);
        /// <summary>
        /// Without a straddle, only the big blind counts as in position preflop; with a straddle,
        /// only the straddle seat does. Every other seat falls to PreflopOOP.
        /// </summary>
        public bool PreflopIP => (IsStraddle == false && Position.IsBB()) || (IsStraddle == true && Position.IsSTDRL());
        public bool PreflopOOP => PreflopIP == false;
        public bool DidColdCallIp => (Didcoldcall && PreflopIP);
        public bool DidColdCallOop => (Didcoldcall && PreflopOOP);
        public bool PfrOop => (DidPFR && PreflopOOP);
        public bool DidFlopDonkBet => (CouldFlopDonkBet && FlopActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// Possible only when the flop has actions, the player was not the preflop raiser, and a
        /// preflop aggressor position is known. The aggressor must then sit on the correct side of
        /// the player, and the flop string must start with one of two prefixes. Among more than two
        /// players the aggressor's PositionToInt must be greater than the player's, while heads-up
        /// the order reverses. Example: three players, aggressor 5, player 2 passes; heads-up,
        /// aggressor 1, player 0 fails.
        /// </summary>
        public bool CouldFlopDonkBet
        {
            get
            {
                if (FlopActions.Length > 0)
                {
                    if (DidPFR == false)
                    {
                        if (PreflopAggressorPosition != EnumPosition.Undefined)
                        {
                            if ((NumberOfPlayers > 2 && PositionToInt(PreflopAggressorPosition) > PositionToInt(Position)) || (NumberOfPlayers == 2 && PositionToInt(PreflopAggressorPosition) < PositionToInt(Position)))
                            {
                                return (FlopActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || FlopActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
                            }
                        }
                    }

                }
                return false;
            }
        }
        /// <summary>
        /// Same ordering rule as CouldFlopDonkBet, measured against the flop aggressor's position.
        /// There is no check that the player did not make the earlier aggression.
        /// </summary>
        public bool CouldTurnDonkBet
        {
            get
            {
                if (TurnActions.Length > 0)
                {
                    if (FlopAggressorPosition != EnumPosition.Undefined)
                    {
                        if ((NumberOfPlayers > 2 && PositionToInt(FlopAggressorPosition) > PositionToInt(Position)) || ((NumberOfPlayers == 2 && PositionToInt(FlopAggressorPosition) < PositionToInt(Position))))
                        {
                            return (TurnActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || TurnActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
                        }
                    }
                }
                return false;
            }
        }
        public bool DidTurnDonkBet => (CouldTurnDonkBet && TurnActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// Mirrors CouldTurnDonkBet one street later, using the turn aggressor's position and the
        /// river action string.
        /// </summary>
        public bool CouldRiverDonkBet
        {
            get
            {
                if (RiverActions.Length > 0)
                {
                    if (TurnAggressorPosition != EnumPosition.Undefined)
                    {
                        if ((NumberOfPlayers > 2 && PositionToInt(TurnAggressorPosition) > PositionToInt(Position)) || ((NumberOfPlayers == 2 && PositionToInt(TurnAggressorPosition) < PositionToInt(Position))))
                        {
                            return (RiverActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
                        }
                    }
                }
                return false;
            }
        }
        public bool DidRiverDonkBet => (CouldRiverDonkBet && RiverActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// The extra length test repeats what CouldDelayedTurnCBet already requires; the deciding
        /// part is the 4fcb… prefix out of the two that flag accepts.
        /// </summary>
        public bool DidDelayedTurnCBet => (CouldDelayedTurnCBet && TurnActions.Length > 0 && TurnActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// True only for the player who was the flop aggressor, when the turn string starts with
        /// any of three keyed prefixes. Those prefixes are shared with the raise, call and fold
        /// tests elsewhere.
        /// </summary>
        public bool FacingTurnDonkBet => (FlopAggressorPosition == Position && TurnActions.Length > 0 && (TurnActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || TurnActions.StartsWith((string)Strings.GetObject("509c02b5-4966-433d-a35d-3d5597a5553e")) || TurnActions.StartsWith((string)Strings.GetObject("509e300b-2d72-4e07-bb04-39dc7c19f952"))));
        public bool FacingRiverDonkBet => (TurnAggressorPosition == Position && RiverActions.Length > 0 && (RiverActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || RiverActions.StartsWith((string)Strings.GetObject("509c02b5-4966-433d-a35d-3d5597a5553e")) || RiverActions.StartsWith((string)Strings.GetObject("509e300b-2d72-4e07-bb04-39dc7c19f952"))));
        /// <summary>
        /// The flop string must equal the f857… key exactly, not just start with it, so any further
        /// flop action rules this out. A continuation bet must also have been possible on the flop.
        /// </summary>
        public bool CouldDelayedTurnCBet => (FlopActions.Length > 0 && TurnActions.Length > 0 && (Flopcontinuationbetpossible && FlopActions.Equals((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")) && (TurnActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")) || TurnActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")))));
        /// <summary>
        /// Each check-raise prefix is one of the two DidRaiseFlop accepts, so a true check-raise
        /// flag always makes DidRaise true for that street.
        /// </summary>
        public bool DidFlopCheckRaise => (FlopActions.Length > 0 && FlopActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552")));
        public bool DidTurnCheckRaise => (TurnActions.Length > 0 && TurnActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552")));
        public bool DidRiverCheckRaise => (RiverActions.Length > 0 && RiverActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552")));
        /// <summary>
        /// By precedence the position test reads (more than two players and first raiser's
        /// PositionToInt below the player's) or FlopInPosition, so FlopInPosition alone passes it.
        /// The preflop string must also exactly equal one of two keys, after exactly one preflop
        /// raise.
        /// </summary>
        public bool CouldFloatFlop
        {
            get
            {
                if (PreflopRaisesAmount == 1)
                {
                    if (PreflopActions.Equals((string)Strings.GetObject("509c02b5-4966-433d-a35d-3d5597a5553e")) || PreflopActions.Equals((string)Strings.GetObject("509e106d-2950-4337-8291-b897b2d20672")))
                    {
                        if (NumberOfPlayers > 2 && PositionToInt(FirstRaiserPosition) < PositionToInt(Position) || FlopInPosition)
                        {
                            return FlopActions.Length > 0 && (FlopActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || FlopActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
                        }
                    }
                }
                return false;
            }
        }
        public bool PlayedFloatFlop => (CouldFloatFlop && FlopActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// After only the keyed action against a flop continuation bet, the player must be on the
        /// correct side of the flop aggressor. Their turn relative position must then be exactly
        /// one above the aggressor's. Example: player 3, aggressor 2 gives 1 and passes, while
        /// player 4 gives 2 and fails.
        /// </summary>
        public bool CouldFloatTurn
        {
            get
            {
                if (FlopActions.Length > 0 &&Facingflopcontinuationbet && FlopActions.Equals((string)Strings.GetObject("509c02b5-4966-433d-a35d-3d5597a5553e")))
                {
                    if (NumberOfPlayers > 2 && PositionToInt(FlopAggressorPosition) < PositionToInt(Position) || NumberOfPlayers == 2 && PositionToInt(FlopAggressorPosition) > PositionToInt(Position))
                    {
                        if (TurnRelativePosition - FlopAggressorTurnRelativePosition == 1 && TurnActions.Length > 0)
                        {
                            return TurnActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || TurnActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910"));
                        }
                    }
                }
                return false;
            }
        }
        public bool PlayedFloatTurn => (CouldFloatTurn && TurnActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// Same structure as CouldFloatTurn shifted one street, comparing the river relative
        /// position against the turn aggressor's.
        /// </summary>
        public bool CouldFloatRiver
        {
            get
            {
                if (TurnActions.Length > 0 &&Facingturncontinuationbet && TurnActions.Equals((string)Strings.GetObject("509c02b5-4966-433d-a35d-3d5597a5553e")))
                {
                    if (NumberOfPlayers > 2 && PositionToInt(TurnAggressorPosition) < PositionToInt(Position) || NumberOfPlayers == 2 && PositionToInt(TurnAggressorPosition) > PositionToInt(Position))
                    {
                        if (RiverRelativePosition - TurnAggressorRiverRelativePosition == 1 && RiverActions.Length > 0)
                        {
                            return RiverActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910"));
                        }
                    }
                }
                return false;
            }
        }
        public bool PlayedFloatRiver => (CouldFloatRiver && RiverActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")));
        /// <summary>
        /// The subtraction runs the other way from CouldFloatTurn: here the first flop aggressor
        /// must sit one above this player. At least two characters of flop action are required.
        /// </summary>
        public bool FacingFloatFlop => (PreflopRaisesAmount == 1 && FlopFirstAgressorRelativePosition - FlopRelativePosition == 1 && Flopcontinuationbetpossible && FlopActions.Length > 1 && FlopActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
        public bool FacingFloatTurn => (Turncontinuationbetpossible && TurnFirstAgressorRelativePosition - TurnRelativePosition == 1 && TurnActions.Length > 1 && TurnActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
        public bool FacingFloatRiver => (Rivercontinuationbetpossible && RiverFirstAgressorRelativePosition - RiverRelativePosition == 1 && RiverActions.Length > 1 && RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
        /// <summary>
        /// The prefix picks which limit applies. Without the f857… prefix the first-raise limit is
        /// checked, and with it the second-raise limit, so only one flag matters for a given
        /// string.
        /// </summary>
        public bool CouldRaiseFlop => (FacingFlopBet && ((NoFlopFirstRaisePossible == false && FlopActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")) == false) || (NoFlopSecondRaisePossible == false && FlopActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")))));
        public bool CouldRaiseTurn => (FacingTurnBet && ((NoTurnFirstRaisePossible == false && TurnActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")) == false) || (NoTurnSecondRaisePossible == false && TurnActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")))));
        public bool CouldRaiseRiver => (FacingRiverBet && ((NoRiverFirstRaisePossible == false && RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")) == false) || (NoRiverSecondRaisePossible == false && RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")))));
        public bool TurnContinuationBetWithAirMade => (Turncontinuationbetmade && IsTurnBluff);
        /// <summary>
        /// Null or empty board gives false; otherwise length 6 or more counts, so length 5 is false
        /// and 6 is true here while WasTurn still needs 8 and WasRiver 10.
        /// </summary>
        public bool WasFlop => (string.IsNullOrEmpty(BoardCards) ? false : (BoardCards.Length < 6) ? false : true);
        public bool WasTurn => (string.IsNullOrEmpty(BoardCards) ? false : (BoardCards.Length < 8) ? false : true);
        public bool WasRiver => (string.IsNullOrEmpty(BoardCards) ? false : (BoardCards.Length < 10) ? false : true);
        public bool DidRaiseFlop => (FlopActions.Length > 0 && (FlopActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || FlopActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552"))));
        public bool DidRaiseTurn => (TurnActions.Length > 0 && (TurnActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || TurnActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552"))));
        public bool DidRaiseRiver => (RiverActions.Length > 0 && (RiverActions.StartsWith((string)Strings.GetObject("58db6e84-b067-4c90-9585-b71376a9c85f")) || RiverActions.StartsWith((string)Strings.GetObject("a0891033-3b51-493a-8fde-c077a4b2f552"))));
        public bool CouldThreeBetVsSteal => (StealSituation == EnumStealSituation.FacingSteal && CouldThreeBet);
        public bool DidThreeBetVsSteal => (StealSituation == EnumStealSituation.FacingSteal && DidThreeBet);
        /// <summary>
        /// Flop must equal one key and turn another key exactly; the river may start with either of
        /// the two, and DidCheckRiverOnBXLine narrows it to the f857… prefix.
        /// </summary>
        public bool CouldCheckRiverOnBXLine => (FlopActions.Length > 0 && FlopActions.Equals((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) && TurnActions.Length > 0 && TurnActions.Equals((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")) && RiverActions.Length > 0 && (RiverActions.StartsWith((string)Strings.GetObject("4fcbcfe5-151f-4f61-92c2-273f05b0d934")) || RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910"))));
        public bool DidCheckRiverOnBXLine => (CouldCheckRiverOnBXLine && RiverActions.StartsWith((string)Strings.GetObject("f8572f28-5939-4530-853e-1759861fe910")));
        /// <summary>
        /// Plain sum of the three postflop counters; preflop aggression is not included.
        /// </summary>
        public int TotalAggressiveBets => FlopTrueAggressionBets + TurnTrueAggressionBets + RiverTrueAggressionBets;
        /// <summary>
        /// Requires at least one river bet or raise counted as well as the river bluff flag.
        /// </summary>
        public bool DidBluffedRiver => (RiverTotalBetsAndRaises > 0 && IsRiverBluff);
    }
}
