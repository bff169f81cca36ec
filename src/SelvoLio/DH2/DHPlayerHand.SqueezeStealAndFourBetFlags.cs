/*
 * Derives boolean poker statistics for one player's hand from flags, positions and action strings
 * held elsewhere in the DHPlayerHand partial class. Most getters AND a base action flag (squeeze,
 * four-bet, cold call, facing a steal, showdown) with seat tests on the player, the first raiser
 * or the three-bettor. Several also read the first letter of PreflopActions or FlopActions to tell
 * fold, call and raise apart. Nothing is stored or changed here, so the getters can be read in any
 * order and each is recomputed from the underlying fields on every access. Most come in Did/Could
 * or Faced/Called/FoldTo groups that share one situation test.
 */
using SelvoLio;
using ProtoBuf;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {
        /// <summary>
        /// True only when IsOpenMinraiseUO holds and the player sits in the small blind.
        /// NoInlining, used on every getter in this file, stops the JIT from inlining the getter,
        /// so each read stays a separate call.
        /// </summary>
        public bool SBOpenMinraiseUO { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsOpenMinraiseUO && Position.IsSB(); } }

        public bool BBOpenMinraiseUO { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsOpenMinraiseUO && Position.IsBB(); } }

        /// <summary>
        /// Each seat gets a Did and a Could flag built from DidSqueeze and Couldsqueeze with the
        /// same seat test, so the two flags of a pair differ only in the base flag.
        /// </summary>
        public bool DidSqueezeEP { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueeze && Position.IsEP(); } }
        public bool CouldSqueezeEP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldsqueeze && Position.IsEP(); } }

        public bool DidSqueezeMP { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueeze && Position.IsMP(); } }
        public bool CouldSqueezeMP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldsqueeze && Position.IsMP(); } }

        public bool DidSqueezeCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueeze && Position.IsCO(); } }
        public bool CouldSqueezeCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldsqueeze && Position.IsCO(); } }

        public bool DidSqueezeBTN { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueeze && Position.IsBTN(); } }
        public bool CouldSqueezeBTN { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldsqueeze && Position.IsBTN(); } }

        public bool DidSqueezeSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueeze && Position.IsSB(); } }
        public bool CouldSqueezeSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldsqueeze && Position.IsSB(); } }

        public bool DidSqueezeBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueeze && Position.IsBB(); } }
        public bool CouldSqueezeBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldsqueeze && Position.IsBB(); } }

        /// <summary>
        /// Adds the first raiser's seat on top of the seat-specific squeeze flag. For example,
        /// DidSqueezeBBVsBTNPFR is true only when DidSqueeze, Position.IsBB() and
        /// FirstRaiserPosition.IsBTN() are all true; a squeeze from the big blind against a cutoff
        /// opener leaves it false and sets DidSqueezeBBVsCOPFR instead.
        /// </summary>
        public bool DidSqueezeBBVsBTNPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeBB && FirstRaiserPosition.IsBTN(); } }
        public bool CouldSqueezeBBVsBTNPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeBB && FirstRaiserPosition.IsBTN(); } }

        public bool DidSqueezeBBVsCOPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeBB && FirstRaiserPosition.IsCO(); } }
        public bool CouldSqueezeBBVsCOPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeBB && FirstRaiserPosition.IsCO(); } }

        public bool DidSqueezeBBVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeBB && FirstRaiserPosition.IsMP(); } }
        public bool CouldSqueezeBBVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeBB && FirstRaiserPosition.IsMP(); } }

        public bool DidSqueezeBBVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeBB && FirstRaiserPosition.IsEP(); } }
        public bool CouldSqueezeBBVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeBB && FirstRaiserPosition.IsEP(); } }

        /// <summary>
        /// The small blind variants cover cutoff, middle and early openers; there is no
        /// button-opener pair for the small blind in this set.
        /// </summary>
        public bool DidSqueezeSBVsCOPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeSB && FirstRaiserPosition.IsCO(); } }
        public bool CouldSqueezeSBVsCOPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeSB && FirstRaiserPosition.IsCO(); } }

        public bool DidSqueezeSBVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeSB && FirstRaiserPosition.IsMP(); } }
        public bool CouldSqueezeSBVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeSB && FirstRaiserPosition.IsMP(); } }

        public bool DidSqueezeSBVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeSB && FirstRaiserPosition.IsEP(); } }
        public bool CouldSqueezeSBVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeSB && FirstRaiserPosition.IsEP(); } }

        public bool DidSqueezeBTNVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeBTN && FirstRaiserPosition.IsMP(); } }
        public bool CouldSqueezeBTNVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeBTN && FirstRaiserPosition.IsMP(); } }

        public bool DidSqueezeBTNVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeBTN && FirstRaiserPosition.IsEP(); } }
        public bool CouldSqueezeBTNVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeBTN && FirstRaiserPosition.IsEP(); } }

        public bool DidSqueezeCOVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeCO && FirstRaiserPosition.IsMP(); } }
        public bool CouldSqueezeCOVsMPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeCO && FirstRaiserPosition.IsMP(); } }

        public bool DidSqueezeCOVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeCO && FirstRaiserPosition.IsEP(); } }
        public bool CouldSqueezeCOVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeCO && FirstRaiserPosition.IsEP(); } }

        /// <summary>
        /// Both the squeezer's seat and the first raiser's seat are tested against the same EP
        /// group here.
        /// </summary>
        public bool DidSqueezeMPVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeMP && FirstRaiserPosition.IsEP(); } }
        public bool CouldSqueezeMPVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeMP && FirstRaiserPosition.IsEP(); } }

        public bool DidSqueezeEPVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidSqueezeEP && FirstRaiserPosition.IsEP(); } }
        public bool CouldSqueezeEPVsEPPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldSqueezeEP && FirstRaiserPosition.IsEP(); } }

        /// <summary>
        /// Requires both that the player cold-called and that the player folded after facing the
        /// squeeze; FacedSqueezeAsColdCaller below is the matching opportunity flag.
        /// </summary>
        public bool FoldToSqueezeAsColdCaller { [MethodImpl(MethodImplOptions.NoInlining)] get { return Didcoldcall && FoldedFacedSqueeze; } }

        public bool FacedSqueezeAsColdCaller { [MethodImpl(MethodImplOptions.NoInlining)] get { return Didcoldcall && FacedSqueeze; } }

        /// <summary>
        /// Either blind counts as the three-bettor, so a four-bet against a small blind three-bet
        /// and one against a big blind three-bet both set these flags.
        /// </summary>
        public bool Did4BetVsBlind3Bet { [MethodImpl(MethodImplOptions.NoInlining)] get { return Didfourbet && (ThreeBettorPosition.IsBB() || ThreeBettorPosition.IsSB()); } }
        public bool Could4BetVsBlind3Bet { [MethodImpl(MethodImplOptions.NoInlining)] get { return Couldfourbet && (ThreeBettorPosition.IsBB() || ThreeBettorPosition.IsSB()); } }

        /// <summary>
        /// The facing action must be exactly Raiser, so a raise with limpers or callers in front
        /// gives a different EnumFacingPreflop value and leaves this false.
        /// </summary>
        public bool BTNFacingRaiseFromCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsBTN() && PreflopFacingAction == EnumFacingPreflop.Raiser && FirstRaiserPosition.IsCO(); } }
        /// <summary>
        /// The Length check makes an empty action string give false before StartsWith or DidVPIP is
        /// read. Defending counts any voluntary entry through DidVPIP, so it includes both calling
        /// and reraising, while the folded and reraised variants read only the first action letter.
        /// </summary>
        public bool BTNDefendedRaiseFromCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopActions.Length > 0 && BTNFacingRaiseFromCO && DidVPIP; } }
        public bool BTNFoldedRaiseFromCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopActions.Length > 0 && BTNFacingRaiseFromCO && PreflopActions.StartsWith("F"); } }
        public bool BTNReraisedRaiseFromCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopActions.Length > 0 && BTNFacingRaiseFromCO && PreflopActions.StartsWith("R"); } }

        /// <summary>
        /// These three build on BTNFacingCOSteal, which adds the no-limper test that the
        /// RaiseFromCO group lacks. They have no Length check; on an empty string, StartsWith("R")
        /// and StartsWith("F") return false.
        /// </summary>
        public bool BTNReStealVsCOSteal { [MethodImpl(MethodImplOptions.NoInlining)] get { return BTNFacingCOSteal && PreflopActions.StartsWith("R"); } }
        public bool BTNDefendedVsCOSteal { [MethodImpl(MethodImplOptions.NoInlining)] get { return BTNFacingCOSteal && DidVPIP; } }
        public bool BTNFoldedVsCOSteal { [MethodImpl(MethodImplOptions.NoInlining)] get { return BTNFacingCOSteal && PreflopActions.StartsWith("F"); } }

        /// <summary>
        /// A null LimperPositions and an empty array both count as an unlimped pot. The facing
        /// action must still be Raiser, so a cutoff open that someone called does not count.
        /// </summary>
        public bool BTNFacingCOSteal { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsBTN() && FirstRaiserPosition.IsCO() && (LimperPositions == null || LimperPositions.Length == 0) && PreflopFacingAction == EnumFacingPreflop.Raiser; } }

        /// <summary>
        /// The small blind counts cutoff and button opens as steals. The big blind also counts a
        /// small blind open. Example: the small blind opens and the big blind faces Raiser, so
        /// FacedStealInBB is true for the big blind's hand, while FacedStealInSB stays false
        /// because that player is not in the small blind.
        /// </summary>
        public bool FacedStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsSB() && PreflopFacingAction == EnumFacingPreflop.Raiser && (FirstRaiserPosition.IsCO() || FirstRaiserPosition.IsBTN()); } }
        public bool FacedStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsBB() && PreflopFacingAction == EnumFacingPreflop.Raiser && (FirstRaiserPosition.IsCO() || FirstRaiserPosition.IsBTN() || FirstRaiserPosition.IsSB()); } }

        /// <summary>
        /// Split versions of the steal tests above, one for each opener seat.
        /// </summary>
        public bool FacedCOStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsSB() && PreflopFacingAction == EnumFacingPreflop.Raiser && FirstRaiserPosition.IsCO(); } }
        public bool FacedBTNStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsSB() && PreflopFacingAction == EnumFacingPreflop.Raiser && FirstRaiserPosition.IsBTN(); } }

        public bool FacedCOStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsBB() && PreflopFacingAction == EnumFacingPreflop.Raiser && FirstRaiserPosition.IsCO(); } }
        public bool FacedBTNStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Position.IsBB() && PreflopFacingAction == EnumFacingPreflop.Raiser && FirstRaiserPosition.IsBTN(); } }

        /// <summary>
        /// The Called and FoldTo flags read only the first preflop letter, so a hand whose preflop
        /// string starts with "C" counts as a call even if later letters follow.
        /// </summary>
        public bool CalledStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedStealInSB && PreflopActions.StartsWith("C"); } }
        public bool CalledCOStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedCOStealInSB && PreflopActions.StartsWith("C"); } }
        public bool CalledBTNStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedBTNStealInSB && PreflopActions.StartsWith("C"); } }

        public bool CalledStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedStealInBB && PreflopActions.StartsWith("C"); } }
        public bool CalledCOStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedCOStealInBB && PreflopActions.StartsWith("C"); } }
        public bool CalledBTNStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedBTNStealInBB && PreflopActions.StartsWith("C"); } }

        /// <summary>
        /// The same split by opener seat, with a first preflop letter of "F" marking a fold to the
        /// steal.
        /// </summary>
        public bool FoldToStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedStealInSB && PreflopActions.StartsWith("F"); } }
        public bool FoldToCOStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedCOStealInSB && PreflopActions.StartsWith("F"); } }
        public bool FoldToBTNStealInSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedBTNStealInSB && PreflopActions.StartsWith("F"); } }

        public bool FoldToStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedStealInBB && PreflopActions.StartsWith("F"); } }
        public bool FoldToCOStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedCOStealInBB && PreflopActions.StartsWith("F"); } }
        public bool FoldToBTNStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return FacedBTNStealInBB && PreflopActions.StartsWith("F"); } }

        /// <summary>
        /// The test uses only the facing action, which must be RaiserAndCaller (one caller, not
        /// several), and the button as first raiser; the player's own seat is not checked in this
        /// getter.
        /// </summary>
        public bool CouldOvercallBTNStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopFacingAction == EnumFacingPreflop.RaiserAndCaller && FirstRaiserPosition.IsBTN(); } }
        /// <summary>
        /// Adds a call as the first preflop action to the opportunity test above.
        /// </summary>
        public bool OvercallBTNStealInBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return CouldOvercallBTNStealInBB && PreflopActions.StartsWith("C"); } }

        /// <summary>
        /// A showdown counts only for a hand where the player was the preflop raiser; the
        /// opportunity flag requires seeing the flop instead of reaching showdown.
        /// </summary>
        public bool WTSDAsPFR { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidPFR && Sawshowdown; } }
        public bool WTSDAsPFROpportunity { [MethodImpl(MethodImplOptions.NoInlining)] get { return DidPFR && SawFlop; } }

        /// <summary>
        /// Same pattern as above, keyed on the player having four-bet.
        /// </summary>
        public bool WTSDAs4Bettor { [MethodImpl(MethodImplOptions.NoInlining)] get { return Didfourbet && Sawshowdown; } }
        public bool WTSDAs4BettorOpportunity { [MethodImpl(MethodImplOptions.NoInlining)] get { return Didfourbet && SawFlop; } }

        /// <summary>
        /// In or out of position is decided by comparing PositionToInt of the three-bettor with
        /// that of the four-bettor. If the two values are equal, neither the IP nor the OOP flag is
        /// true. For example, with values 3 for the three-bettor and 5 for the four-bettor,
        /// Call4BetOOP is the one set.
        /// </summary>
        public bool Call4BetIP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && PositionToInt(ThreeBettorPosition) > PositionToInt(FourBettorPosition); } }
        public bool Faced4BetIP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && PositionToInt(ThreeBettorPosition) > PositionToInt(FourBettorPosition); } }

        /// <summary>
        /// Mirror of the IP pair: the three-bettor's value must be strictly lower than the
        /// four-bettor's.
        /// </summary>
        public bool Call4BetOOP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && PositionToInt(ThreeBettorPosition) < PositionToInt(FourBettorPosition); } }
        public bool Faced4BetOOP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && PositionToInt(ThreeBettorPosition) < PositionToInt(FourBettorPosition); } }

        /// <summary>
        /// These split by the player's own seat rather than by the three-bettor's or four-bettor's
        /// seat.
        /// </summary>
        public bool Call4BetEP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && Position.IsEP(); } }
        public bool Faced4BetEP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && Position.IsEP(); } }

        public bool Call4BetMP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && Position.IsMP(); } }
        public bool Faced4BetMP { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && Position.IsMP(); } }

        public bool Call4BetCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && Position.IsCO(); } }
        public bool Faced4BetCO { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && Position.IsCO(); } }

        public bool Call4BetBTN { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && Position.IsBTN(); } }
        public bool Faced4BetBTN { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && Position.IsBTN(); } }

        public bool Call4BetSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && Position.IsSB(); } }
        public bool Faced4BetSB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && Position.IsSB(); } }

        public bool Call4BetBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Calledfourbetpreflop && Position.IsBB(); } }
        public bool Faced4BetBB { [MethodImpl(MethodImplOptions.NoInlining)] get { return Facedfourbetpreflop && Position.IsBB(); } }

        /// <summary>
        /// Covers a raise with one caller and a raise with several callers. The Could variant drops
        /// the first-letter "C" test, so every total overcall is also a Could hand.
        /// </summary>
        public bool TotalOverCallSRP { [MethodImpl(MethodImplOptions.NoInlining)] get { return (PreflopFacingAction == EnumFacingPreflop.RaiserAndCaller || PreflopFacingAction == EnumFacingPreflop.RaiserAndMultipleCallers) && PreflopActions.StartsWith("C"); } }
        public bool CouldTotalOverCallSRP { [MethodImpl(MethodImplOptions.NoInlining)] get { return PreflopFacingAction == EnumFacingPreflop.RaiserAndCaller || PreflopFacingAction == EnumFacingPreflop.RaiserAndMultipleCallers; } }

        /// <summary>
        /// Equals("C") requires the whole preflop string to be a single call, so a limp followed by
        /// any later preflop action is excluded. The steal itself is read as "R" being the first
        /// flop action.
        /// </summary>
        public bool LimpedPotFlopStealIP { [MethodImpl(MethodImplOptions.NoInlining)] get { return FlopInPosition && (PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers) && PreflopActions.Equals("C") && FlopActions.StartsWith("R"); } }
        /// <summary>
        /// Same situation test as the flag above, with CouldFlopBet in place of the flop raise
        /// check.
        /// </summary>
        public bool CouldLimpedPotFlopStealIP { [MethodImpl(MethodImplOptions.NoInlining)] get { return FlopInPosition && (PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers) && PreflopActions.Equals("C") && CouldFlopBet; } }
    }
}
