/*
 * Derives per-hand boolean stat flags for the DHPlayerHand partial class. Each flag is an
 * expression getter that combines other members of the hand: position checks, pot type (IsSRP,
 * In3BetPot, In4BetPot), basic action flags and the per-street action sequences. Many flags come
 * in pairs: one for the action taken and a Could... one for the chance to take it, built from the
 * same terms except the action term. Several flags build on others, so the later-street checked-to
 * and probe flags inherit every condition of the earlier street. Nothing is cached, so each read
 * recomputes from the hand's other members, and NoInlining stops the JIT from inlining any getter.
 */
using LeakBusterNL;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {
        /// <summary>
        /// These 3-bet fold flags are keyed on the hand's own position against the 3-bettor's
        /// position. Each Fold... getter ends in Foldedtothreebetpreflop, and its Could... partner
        /// ends in Facedthreebetpreflop with the same position terms. For example, a CO player who
        /// folds to a BTN 3-bet makes FoldTo3BetInCOvs3BetBTN true, and
        /// CouldFoldTo3BetInCOvs3BetBTN is true too when Facedthreebetpreflop is set.
        /// </summary>
        public bool CouldFoldTo3BetInMPvs3BetSB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsMP() && ThreeBettorPosition.IsSB() && Facedthreebetpreflop; }
        public bool FoldTo3BetInMPvs3BetBB      {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsMP() && ThreeBettorPosition.IsBB() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInMPvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsMP() && ThreeBettorPosition.IsBB() && Facedthreebetpreflop; }

        public bool FoldTo3BetInCOvs3BetBTN {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsCO() && ThreeBettorPosition.IsBTN() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInCOvs3BetBTN {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsCO() && ThreeBettorPosition.IsBTN() && Facedthreebetpreflop; }
        public bool FoldTo3BetInCOvs3BetSB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsCO() && ThreeBettorPosition.IsSB() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInCOvs3BetSB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsCO() && ThreeBettorPosition.IsSB() && Facedthreebetpreflop; }
        public bool FoldTo3BetInCOvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsCO() && ThreeBettorPosition.IsBB() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInCOvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsCO() && ThreeBettorPosition.IsBB() && Facedthreebetpreflop; }
        public bool FoldTo3BetInBTNvs3BetSB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsBTN() && ThreeBettorPosition.IsSB() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInBTNvs3BetSB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsBTN() && ThreeBettorPosition.IsSB() && Facedthreebetpreflop; }
        public bool FoldTo3BetInBTNvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsBTN() && ThreeBettorPosition.IsBB() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInBTNvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsBTN() && ThreeBettorPosition.IsBB() && Facedthreebetpreflop; }
        public bool FoldTo3BetInSBvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsSB() && ThreeBettorPosition.IsBB() && Foldedtothreebetpreflop; }
        public bool CouldFoldTo3BetInSBvs3BetBB {[MethodImpl(MethodImplOptions.NoInlining)] get => Position.IsSB() && ThreeBettorPosition.IsBB() && Facedthreebetpreflop; }

        /// <summary>
        /// Check-raise flags count only hands where DidPFR is set. The action comes from
        /// DidFlopCheckRaise and the chance from CouldFlopCheckRaise.
        /// </summary>
        public bool CheckRaiseFlopAsPFR {[MethodImpl(MethodImplOptions.NoInlining)] get => DidFlopCheckRaise && DidPFR; }
        public bool CouldCheckRaiseFlopAsPFR {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldFlopCheckRaise && DidPFR; }

        /// <summary>
        /// The probe chance comes from CouldProbeBetTurn and CouldProbeBetRiver, and these flags
        /// add only whether a bet was actually made on that street. So each can be true only where
        /// the matching Could... flag is.
        /// </summary>
        public bool ProbeBetTurn {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldProbeBetTurn && DidTurnBet; }
        public bool ProbeBetRiver {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldProbeBetRiver && DidRiverBet; }
        /// <summary>
        /// Both float flags require PlayedFloatFlop. The action flag then needs DidTurnBet, while
        /// the chance flag needs CouldTurnBet.
        /// </summary>
        public bool FloatFlopThenBetTurn {[MethodImpl(MethodImplOptions.NoInlining)] get => PlayedFloatFlop && DidTurnBet; }
        public bool CouldFloatFlopThenBetTurn {[MethodImpl(MethodImplOptions.NoInlining)] get => PlayedFloatFlop && CouldTurnBet; }

        /// <summary>
        /// Big-blind steal defence is limited to steals opened from the SB, checked through
        /// FirstRaiserPosition. The folded and faced steal flags supply the action and the chance.
        /// </summary>
        public bool FoldBBvsSBSteal {[MethodImpl(MethodImplOptions.NoInlining)] get => Bigblindstealfolded && FirstRaiserPosition.IsSB(); }
        public bool CouldFoldBBvsSBSteal {[MethodImpl(MethodImplOptions.NoInlining)] get => Bigblindstealfaced && FirstRaiserPosition.IsSB(); }

        /// <summary>
        /// In the single-raised-pot checked-to chain, the turn step requires the flop chance, a
        /// flop check and a turn bet chance or bet. A player who bet the flop therefore drops out
        /// of the turn count.
        /// </summary>
        public bool CouldBetTurnWhenCheckedToSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldBetFlopWhenCheckedToSRP && DidCheckFlop && CouldTurnBet; }
        public bool BetTurnWhenCheckedToSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldBetFlopWhenCheckedToSRP && DidCheckFlop && DidTurnBet; }

        /// <summary>
        /// The river step requires the turn chance plus a turn check, so a river count needs checks
        /// on both earlier streets.
        /// </summary>
        public bool CouldBetRiverWhenCheckedToSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldBetTurnWhenCheckedToSRP && DidCheckTurn && CouldRiverBet; }
        public bool BetRiverWhenCheckedToSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldBetTurnWhenCheckedToSRP && DidCheckTurn && DidRiverBet; }

        /// <summary>
        /// Double and triple barrels are split by pot type by combining the barrel flags with IsSRP
        /// or In3BetPot. A hand where both of those are false counts in none of these flags.
        /// </summary>
        public bool DoubleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => DidDoubleBarrel && IsSRP; }
        public bool CouldDoubleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldDoubleBarrel && IsSRP; }
        public bool DoubleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => DidDoubleBarrel && In3BetPot; }
        public bool CouldDoubleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldDoubleBarrel && In3BetPot; }

        public bool TripleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => DidTripleBarrel && IsSRP; }
        public bool CouldTripleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldTripleBarrel && IsSRP; }
        public bool TripleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => DidTripleBarrel && In3BetPot; }
        public bool CouldTripleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldTripleBarrel && In3BetPot; }

        /// <summary>
        /// The single-raised-pot flop c-bet-then-fold flags require FirstRaiser. The chance flag
        /// swaps in Flopcontinuationbetpossible and CouldBetFoldFlopPfrRaiser for the made-bet and
        /// bet-fold terms.
        /// </summary>
        public bool CBetThenFoldFlopSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => Flopcontinuationbetmade && BetFoldFlopPfrRaiser && FirstRaiser && IsSRP; }
        public bool CouldCBetThenFoldFlopSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => Flopcontinuationbetpossible && CouldBetFoldFlopPfrRaiser && FirstRaiser && IsSRP; }

        /// <summary>
        /// The 3-bet-pot checked-to chain starts here, from a flop bet or bet chance while in
        /// position on the flop. Unlike the SRP chain, its base is built inline rather than from
        /// another Could... property.
        /// </summary>
        public bool BetFlopWhenCheckedToIn3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => DidFlopBet && FlopInPosition && In3BetPot; }
        public bool CouldBetFlopWhenCheckedToIn3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldFlopBet && FlopInPosition && In3BetPot; }

        /// <summary>
        /// The turn step requires a flop check plus the flop chance, so a player who bet the flop
        /// is excluded. The &amp;&amp; terms short-circuit left to right, so the chained property
        /// is only read after the turn and flop terms pass.
        /// </summary>
        public bool BetTurnWhenCheckedToIn3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => DidTurnBet && DidCheckFlop && CouldBetFlopWhenCheckedToIn3BetPot; }
        public bool CouldBetTurnWhenCheckedToIn3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldTurnBet && DidCheckFlop && CouldBetFlopWhenCheckedToIn3BetPot; }

        /// <summary>
        /// The river step adds a turn check. For example, with FlopInPosition, In3BetPot,
        /// CouldFlopBet and CouldTurnBet set, a check on the flop, a check on the turn and a bet on
        /// the river makes BetRiverWhenCheckedToIn3BetPot true.
        /// </summary>
        public bool BetRiverWhenCheckedToIn3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => DidRiverBet && DidCheckTurn && CouldBetTurnWhenCheckedToIn3BetPot; }
        public bool CouldBetRiverWhenCheckedToIn3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => CouldRiverBet && DidCheckTurn && CouldBetTurnWhenCheckedToIn3BetPot; }

        /// <summary>
        /// Facing a probe on the turn requires being in position on the flop,
        /// Flopcontinuationbetpossible and a faced turn bet. The flop sequence must also equal
        /// HandActions.CHECK exactly. The Length test comes first, so an empty flop sequence ends
        /// the chain before Equals is called.
        /// </summary>
        public bool FacedProbeBetTurn {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && Flopcontinuationbetpossible && FacedBetOnTurn && FlopActions.Length > 0 && FlopActions.Equals(HandActions.CHECK); }

        /// <summary>
        /// A fold counts only when the whole turn sequence equals HandActions.FOLD. Any other turn
        /// sequence leaves this false even while FacedProbeBetTurn is true.
        /// </summary>
        public bool FoldedToProbeBetTurn {[MethodImpl(MethodImplOptions.NoInlining)] get => FacedProbeBetTurn && TurnActions.Length > 0 && TurnActions.Equals(HandActions.FOLD); }

        /// <summary>
        /// The river version needs both the flop and turn sequences to equal HandActions.CHECK
        /// exactly. A hand with any other turn action is not counted, even if a river bet was
        /// faced.
        /// </summary>
        public bool FacedProbeBetRiver {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && Flopcontinuationbetpossible && FacedBetOnRiver && FlopActions.Length > 0 && FlopActions.Equals(HandActions.CHECK) && TurnActions.Length > 0 && TurnActions.Equals(HandActions.CHECK); }

        /// <summary>
        /// The same exact-match rule as the turn fold is applied here to RiverActions.
        /// </summary>
        public bool FoldedToProbeBetRiver {[MethodImpl(MethodImplOptions.NoInlining)] get => FacedProbeBetRiver && RiverActions.Length > 0 && RiverActions.Equals(HandActions.FOLD); }

        /// <summary>
        /// These single-raised-pot flags require FirstRaiser and a preflop sequence equal to
        /// HandActions.RAISE. The flop sequence only has to begin with HandActions.CHECK, so later
        /// flop actions still match, unlike the exact match in the probe flags. In position, the
        /// fold counts only when TurnActions equals FOLD, and the chance flag needs FacedBetOnTurn.
        /// </summary>
        public bool CheckFlopAsPFRAndFoldToTurnBetIPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && TurnActions.Equals(HandActions.FOLD); }
        public bool CouldCheckFlopAsPFRAndFoldToTurnBetIPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnTurn; }
        /// <summary>
        /// Out of position, the fold flag also accepts a turn sequence equal to
        /// HandActions.FACEBET. The IP and OOP fold flags therefore accept different sets of turn
        /// sequences.
        /// </summary>
        public bool CheckFlopAsPFRAndFoldToTurnBetOOPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && (TurnActions.Equals(HandActions.FOLD) || TurnActions.Equals(HandActions.FACEBET)); }
        public bool CouldCheckFlopAsPFRAndFoldToTurnBetOOPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnTurn; }

        /// <summary>
        /// The river forms keep the same preflop and flop terms and test RiverActions or
        /// FacedBetOnRiver instead. No turn condition is applied, so any turn line qualifies.
        /// </summary>
        public bool CheckFlopAsPFRAndFoldToRiverBetIPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && RiverActions.Equals(HandActions.FOLD); }
        public bool CouldCheckFlopAsPFRAndFoldToRiverBetIPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnRiver; }
        public bool CheckFlopAsPFRAndFoldToRiverBetOOPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && (RiverActions.Equals(HandActions.FOLD) || RiverActions.Equals(HandActions.FACEBET)); }
        public bool CouldCheckFlopAsPFRAndFoldToRiverBetOOPSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && FirstRaiser && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnRiver; }

        /// <summary>
        /// The 3-bet-pot forms replace FirstRaiser with In3BetPot but still require the preflop
        /// sequence to equal HandActions.RAISE. Otherwise they mirror the single-raised-pot set
        /// above, including FACEBET being accepted only in the OOP fold flags.
        /// </summary>
        public bool CheckFlopAsPFRAndFoldToTurnBetIP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && TurnActions.Equals(HandActions.FOLD); }
        public bool CouldCheckFlopAsPFRAndFoldToTurnBetIP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnTurn; }
        public bool CheckFlopAsPFRAndFoldToTurnBetOOP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && (TurnActions.Equals(HandActions.FOLD) || TurnActions.Equals(HandActions.FACEBET)); }
        public bool CouldCheckFlopAsPFRAndFoldToTurnBetOOP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnTurn; }

        public bool CheckFlopAsPFRAndFoldToRiverBetIP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && RiverActions.Equals(HandActions.FOLD); }
        public bool CouldCheckFlopAsPFRAndFoldToRiverBetIP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopInPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnRiver; }
        public bool CheckFlopAsPFRAndFoldToRiverBetOOP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && (RiverActions.Equals(HandActions.FOLD) || RiverActions.Equals(HandActions.FACEBET)); }
        public bool CouldCheckFlopAsPFRAndFoldToRiverBetOOP3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => FlopOutOfPosition && In3BetPot && PreflopActions.Equals(HandActions.RAISE) && FlopActions.StartsWith(HandActions.CHECK) && FacedBetOnRiver; }

        /// <summary>
        /// The fold-to-triple-barrel flags treat a river sequence equal to FOLD or FACEBET as a
        /// fold. The pot-type variants add IsSRP, In3BetPot or In4BetPot, and each Facing...
        /// variant is the matching chance for the same pot type.
        /// </summary>
        public bool FoldToTripleBarrel {[MethodImpl(MethodImplOptions.NoInlining)] get => FacingTripleBarrel && (RiverActions.Equals(HandActions.FOLD) || RiverActions.Equals(HandActions.FACEBET)); }
        public bool FoldToTripleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => IsSRP && FacingTripleBarrel && (RiverActions.Equals(HandActions.FOLD) || RiverActions.Equals(HandActions.FACEBET)); }
        public bool FacingTripleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => IsSRP && FacingTripleBarrel; }
        public bool FoldToTripleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => In3BetPot && FacingTripleBarrel && (RiverActions.Equals(HandActions.FOLD) || RiverActions.Equals(HandActions.FACEBET)); }
        public bool FacingTripleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => In3BetPot && FacingTripleBarrel; }
        /// <summary>
        /// For In4BetPot, this class part splits out only triple barrels.
        /// </summary>
        public bool FoldToTripleBarrel4BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => In4BetPot && FacingTripleBarrel && (RiverActions.Equals(HandActions.FOLD) || RiverActions.Equals(HandActions.FACEBET)); }
        public bool FacingTripleBarrel4BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => In4BetPot && FacingTripleBarrel; }

        /// <summary>
        /// The double-barrel versions test TurnActions with the same FOLD-or-FACEBET rule. The
        /// chance comes from FacingDoubleBarrel alone or combined with IsSRP.
        /// </summary>
        public bool FoldToDoubleBarrel {[MethodImpl(MethodImplOptions.NoInlining)] get => FacingDoubleBarrel && (TurnActions.Equals(HandActions.FOLD) || TurnActions.Equals(HandActions.FACEBET)); }
        public bool FoldToDoubleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => IsSRP && FacingDoubleBarrel && (TurnActions.Equals(HandActions.FOLD) || TurnActions.Equals(HandActions.FACEBET)); }
        public bool FacingDoubleBarrelSRP {[MethodImpl(MethodImplOptions.NoInlining)] get => IsSRP && FacingDoubleBarrel; }
        /// <summary>
        /// The same fold rule here is limited to hands with In3BetPot set.
        /// </summary>
        public bool FoldToDoubleBarrel3BetPot {[MethodImpl(MethodImplOptions.NoInlining)] get => In3BetPot && FacingDoubleBarrel && (TurnActions.Equals(HandActions.FOLD) || TurnActions.Equals(HandActions.FACEBET)); }
    }
}
