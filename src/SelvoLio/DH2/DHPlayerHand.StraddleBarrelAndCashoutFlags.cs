/*
 * Derives per-hand statistics flags and cash-out-adjusted winnings for DHPlayerHand from state
 * kept elsewhere in the partial class: the per-street action strings, the preflop facing-action
 * enum, seat position, pot-type flags and amounts in cents. Most flags are built by ANDing a
 * broader flag (DidRiverFold, DidOpenLimp, DidDoubleBarrel, ThreeBetSuccess and others) with a pot
 * type, seat or street-position test, so a change to a base property changes every flag built on
 * it. Action tests compare the action strings with patterns fetched from StringDecryptor.Decrypt
 * on every read, and the same key recurs across properties, so those properties share one pattern.
 * The getters hold no state and cache nothing. Money stays in long cents until it is divided into
 * decimal units or big blinds.
 */
namespace SelvoLio.DH2
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.CompilerServices;

    public partial class DHPlayerHand
    {
        /// <summary>
        /// Counts only flop strings of at least two characters that begin with the pattern for key
        /// 395612, so a one-character flop string is never a check-call.
        /// </summary>
        public bool DidFlopCheckCall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (FlopActions.Length > 1) && (FlopActions.StartsWith(StringDecryptor.Decrypt(395612)));
        }

        /// <summary>
        /// The opportunity uses the key 105632 prefix rather than the Did property's key. The same
        /// prefix also gates the flop check-fold and skipped c-bet opportunities below, and its
        /// absence gates CouldOpenLimp.
        /// </summary>
        public bool CouldFlopCheckCall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (FlopActions.Length > 1) && (FlopActions.StartsWith(StringDecryptor.Decrypt(105632)));
        }

        /// <summary>
        /// Needs action on both streets, with the flop ending in the key 4494 pattern and the turn
        /// ending in the key 4488 pattern. Only the endings are tested, so earlier actions on
        /// either street do not matter.
        /// </summary>
        public bool DidCallFlopFoldTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (FlopActions.Length > 0) && (TurnActions.Length > 0) && (FlopActions.EndsWith(StringDecryptor.Decrypt(4494))) && (TurnActions.EndsWith(StringDecryptor.Decrypt(4488)));
        }

        /// <summary>
        /// The opportunity replaces the Did property's turn-ending test with FacedBetOnTurn, and it
        /// does not check the flop string's length.
        /// </summary>
        public bool CouldCallFlopFoldTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((TurnActions.Length > 0) && (FlopActions.EndsWith(StringDecryptor.Decrypt(4494))) && FacedBetOnTurn);
        }

        /// <summary>
        /// Uses exact Equals, not StartsWith, so the whole river string must be exactly the key
        /// 4488 or key 395604 pattern, and any extra action disqualifies the hand. The length guard
        /// keeps a hand with no river action out of the count.
        /// </summary>
        public bool DidRiverFold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((RiverActions.Length > 0) && ((RiverActions.Equals(StringDecryptor.Decrypt(4488))) || (RiverActions.Equals(StringDecryptor.Decrypt(395604)))));
        }

        public bool DidRiverFoldInSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidRiverFold) && (IsSRP));
        }

        /// <summary>
        /// Opportunity for each pot type is any river action at all. DidRiverFold also needs a
        /// non-empty river string, so each Did flag in this group implies its matching Could flag.
        /// </summary>
        public bool CouldRiverFoldInSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((RiverActions.Length > 0) && (IsSRP));
        }

        public bool DidRiverFoldIn3Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidRiverFold) && (In3BetPot));
        }

        public bool CouldRiverFoldIn3Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((RiverActions.Length > 0) && (In3BetPot));
        }

        public bool DidRiverFoldIn4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidRiverFold) && (In4BetPot));
        }

        public bool CouldRiverFoldIn4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((RiverActions.Length > 0) && (In4BetPot));
        }

        /// <summary>
        /// The delayed turn c-bet flag and its opportunity are split by IsSRP, In3BetPot and
        /// In4BetPot. Each pair uses the same pot test, so the split keeps the numerator inside its
        /// denominator.
        /// </summary>
        public bool DidDelayedTurnCBetIn3BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidDelayedTurnCBet) && (In3BetPot));
        }

        public bool CouldDelayedTurnCBetIn3BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldDelayedTurnCBet) && (In3BetPot));
        }

        public bool DidDelayedTurnCBetInSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidDelayedTurnCBet) && (IsSRP));
        }

        public bool CouldDelayedTurnCBetInSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldDelayedTurnCBet) && (IsSRP));
        }

        public bool DidDelayedTurnCBetIn4BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidDelayedTurnCBet) && (In4BetPot));
        }

        public bool CouldDelayedTurnCBetIn4BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldDelayedTurnCBet) && (In4BetPot));
        }

        /// <summary>
        /// The flop string must equal the key 395604 pattern exactly, while the opportunity below
        /// only needs it to start with the key 105632 pattern. Both also require at least two flop
        /// characters, a possible flop c-bet, a single-raised pot and being out of position.
        /// </summary>
        public bool DidSkipFlopCBetInSRPandCheckFoldFlopOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((FlopActions.Length > 1) && (Flopcontinuationbetpossible) && (IsSRP)
                && (FlopActions.Equals(StringDecryptor.Decrypt(395604))) && (FlopOutOfPosition));
        }

        public bool CouldSkipFlopCBetInSRPandCheckFoldFlopOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((FlopActions.Length > 1) && (Flopcontinuationbetpossible) && (IsSRP)
                && (FlopActions.StartsWith(StringDecryptor.Decrypt(105632))) && (FlopOutOfPosition));
        }

        /// <summary>
        /// Check-raise flags are restricted to hands where DidPFR is set, then split by
        /// single-raised and 3-bet pots.
        /// </summary>
        public bool DidCheckRaiseFlopAsPFRInSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidFlopCheckRaise) && (DidPFR) && (IsSRP));
        }

        public bool CouldCheckRaiseFlopAsPFRInSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldFlopCheckRaise) && (DidPFR) && (IsSRP));
        }

        public bool DidCheckRaiseFlopAsPFRIn3BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidFlopCheckRaise) && (DidPFR) && (In3BetPot));
        }

        public bool CouldCheckRaiseFlopAsPFRIn3BetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldFlopCheckRaise) && (DidPFR) && (In3BetPot));
        }

        /// <summary>
        /// The preflop string must start with the key 4494 pattern while the hand faces an unopened
        /// pot. The same key serves as the prefix of DidColdCall3Bet and DidColdCall4Bet and as the
        /// exact string of DidCheckInStraddle.
        /// </summary>
        public bool DidOpenLimp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((PreflopFacingAction == EnumFacingPreflop.Unopened) && PreflopActions.StartsWith(StringDecryptor.Decrypt(4494)));
        }

        /// <summary>
        /// Any preflop action in an unopened pot counts as an opportunity unless it starts with the
        /// key 105632 pattern.
        /// </summary>
        public bool CouldOpenLimp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((PreflopFacingAction == EnumFacingPreflop.Unopened) && (PreflopActions.Length > 0) && (!PreflopActions.StartsWith(StringDecryptor.Decrypt(105632))));
        }

        /// <summary>
        /// Position splits for open limping. Each pair applies the same Position test to
        /// DidOpenLimp and CouldOpenLimp.
        /// </summary>
        public bool DidOpenLimpEP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidOpenLimp) && (Position.IsEP()));
        }

        public bool CouldOpenLimpEP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldOpenLimp) && (Position.IsEP()));
        }

        public bool DidOpenLimpMP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidOpenLimp) && (Position.IsMP()));
        }

        public bool CouldOpenLimpMP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldOpenLimp) && (Position.IsMP()));
        }

        public bool DidOpenLimpCO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidOpenLimp) && (Position.IsCO()));
        }

        public bool CouldOpenLimpCO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldOpenLimp) && (Position.IsCO()));
        }

        public bool DidOpenLimpBTN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidOpenLimp) && (Position.IsBTN()));
        }

        public bool CouldOpenLimpBTN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldOpenLimp) && (Position.IsBTN()));
        }

        public bool DidOpenLimpSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidOpenLimp) && (Position.IsSB()));
        }

        public bool CouldOpenLimpSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldOpenLimp) && (Position.IsSB()));
        }

        /// <summary>
        /// Every straddle flag requires both IsStraddle and a straddle seat (Position.IsSTDRL()).
        /// This gate narrows the general preflop and showdown flags to the straddling player.
        /// </summary>
        public bool CouldActInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (PreflopActions.Length > 0));
        }

        /// <summary>
        /// Exact match, so the straddler's whole preflop string must be the key 4494 pattern.
        /// DidFoldInStraddle below does the same with key 4488.
        /// </summary>
        public bool DidCheckInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (PreflopActions.Equals(StringDecryptor.Decrypt(4494))));
        }

        public bool DidPFRInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (DidPFR));
        }

        public bool Did3BetInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (DidThreeBet));
        }

        public bool Could3BetInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (CouldThreeBet));
        }

        public bool Did4BetInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (Didfourbet));
        }

        public bool Could4BetInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (Couldfourbet));
        }

        public bool DidFoldInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (PreflopActions.Equals(StringDecryptor.Decrypt(4488))));
        }

        public bool WTSDInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (Sawshowdown));
        }

        /// <summary>
        /// The showdown opportunity for the straddler is seeing the flop, and it pairs with
        /// Sawshowdown in WTSDInStraddle.
        /// </summary>
        public bool WTSDOpportunityInStraddle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((IsStraddle) && (Position.IsSTDRL()) && (SawFlop));
        }

        /// <summary>
        /// Requires a faced delayed c-bet and a turn string exactly equal to the key 395604 or key
        /// 4488 pattern, the same pair of patterns DidRiverFold accepts on the river.
        /// </summary>
        public bool FoldedToDelayedCBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((TurnActions.Length > 0) && (FacedDelayedCBet) && ((TurnActions.Equals(StringDecryptor.Decrypt(395604)))
                    || (TurnActions.Equals(StringDecryptor.Decrypt(4488)))));
        }

        /// <summary>
        /// Opportunity to check-fold the flop out of position as the preflop raiser. The next
        /// property applies the same test to a 3-bettor. Both need at least two flop characters
        /// starting with the key 105632 pattern.
        /// </summary>
        public bool CouldCheckFoldFlopPfrOop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((FlopActions.Length > 1) && (DidPFR) && (FlopOutOfPosition) && (FlopActions.StartsWith(StringDecryptor.Decrypt(105632))));
        }

        public bool CouldCheckFoldFlop3BetOop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((FlopActions.Length > 1) && (DidThreeBet) && (FlopOutOfPosition) && (FlopActions.StartsWith(StringDecryptor.Decrypt(105632))));
        }

        /// <summary>
        /// Needs a flop c-bet and a turn string starting with the key 5692 pattern. DidTripleBarrel
        /// reuses that key for the river.
        /// </summary>
        public bool DidDoubleBarrel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Flopcontinuationbetmade) && (TurnActions.StartsWith(StringDecryptor.Decrypt(5692))));
        }

        /// <summary>
        /// Opportunity is a flop c-bet plus CouldTurnBet.
        /// </summary>
        public bool CouldDoubleBarrel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Flopcontinuationbetmade) && (CouldTurnBet));
        }

        public bool DidDoubleBarrelIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidDoubleBarrel) && (TurnInPosition));
        }

        public bool CouldDoubleBarrelIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldDoubleBarrel) && (TurnInPosition));
        }

        /// <summary>
        /// OOP is the negation of TurnInPosition, so every barrel not flagged in position counts
        /// here. The multiway c-bet flags below test FlopInPosition and FlopOutOfPosition
        /// separately.
        /// </summary>
        public bool DidDoubleBarrelOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidDoubleBarrel) && (!TurnInPosition));
        }

        public bool CouldDoubleBarrelOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldDoubleBarrel) && (!TurnInPosition));
        }

        /// <summary>
        /// Builds on DidDoubleBarrel, so a hand cannot count as a triple barrel without the turn
        /// barrel.
        /// </summary>
        public bool DidTripleBarrel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((RiverActions.Length > 0) && (DidDoubleBarrel) && (RiverActions.StartsWith(StringDecryptor.Decrypt(5692))));
        }

        /// <summary>
        /// The opportunity needs a completed double barrel, not just the chance of one, plus
        /// CouldRiverBet.
        /// </summary>
        public bool CouldTripleBarrel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidDoubleBarrel) && (CouldRiverBet));
        }

        public bool DidTripleBarrelIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidTripleBarrel) && (RiverInPosition));
        }

        public bool CouldTripleBarrelIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldTripleBarrel) && (RiverInPosition));
        }

        public bool DidTripleBarrelOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidTripleBarrel) && (!RiverInPosition));
        }

        public bool CouldTripleBarrelOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((CouldTripleBarrel) && (!RiverInPosition));
        }

        /// <summary>
        /// Facing a 3-bet with a preflop string that starts with the key 4494 pattern. The
        /// opportunity is just facing a 3-bet, and the 4-bet pair below follows the same shape.
        /// </summary>
        public bool DidColdCall3Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((PreflopFacingAction == EnumFacingPreflop.ThreeBet) && PreflopActions.StartsWith(StringDecryptor.Decrypt(4494)));
        }

        public bool CouldColdCall3Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (PreflopFacingAction == EnumFacingPreflop.ThreeBet);
        }

        public bool DidColdCall4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((PreflopFacingAction == EnumFacingPreflop.FourBet) && PreflopActions.StartsWith(StringDecryptor.Decrypt(4494)));
        }

        public bool CouldColdCall4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (PreflopFacingAction == EnumFacingPreflop.FourBet);
        }

        /// <summary>
        /// Compares PositionToInt values with strict inequalities. For example, first raiser 5 and
        /// 3-bettor 3 gives IP, and 3 against 5 gives OOP. Equal values count in neither.
        /// </summary>
        public bool Call3BetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (PositionToInt(FirstRaiserPosition) > PositionToInt(ThreeBettorPosition)));
        }

        public bool Faced3BetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (PositionToInt(FirstRaiserPosition) > PositionToInt(ThreeBettorPosition)));
        }

        public bool Call3BetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (PositionToInt(FirstRaiserPosition) < PositionToInt(ThreeBettorPosition)));
        }

        public bool Faced3BetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (PositionToInt(FirstRaiserPosition) < PositionToInt(ThreeBettorPosition)));
        }

        /// <summary>
        /// Seat splits of calling and facing a 3-bet. They pair Calledthreebetpreflop and
        /// Facedthreebetpreflop with the same Position test, so each call flag stays inside its
        /// faced flag.
        /// </summary>
        public bool Call3BetEP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (Position.IsEP()));
        }

        public bool Faced3BetEP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (Position.IsEP()));
        }

        public bool Call3BetMP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (Position.IsMP()));
        }

        public bool Faced3BetMP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (Position.IsMP()));
        }

        public bool Call3BetCO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (Position.IsCO()));
        }

        public bool Faced3BetCO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (Position.IsCO()));
        }

        public bool Call3BetBTN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (Position.IsBTN()));
        }

        public bool Faced3BetBTN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (Position.IsBTN()));
        }

        public bool Call3BetSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Calledthreebetpreflop) && (Position.IsSB()));
        }

        public bool Faced3BetSB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Facedthreebetpreflop) && (Position.IsSB()));
        }

        /// <summary>
        /// Multiway flop c-bet flags are split by two separate position properties. A hand with
        /// neither FlopInPosition nor FlopOutOfPosition set falls in neither bucket.
        /// </summary>
        public bool DidFlopContinuationBetMWIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((MultiWayFlopContinuationBetMade) && (FlopInPosition));
        }

        public bool CouldFlopContinuationBetMWIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((MultiWayFlopContinuationBetPossible) && (FlopInPosition));
        }

        public bool DidFlopContinuationBetMWOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((MultiWayFlopContinuationBetMade) && (FlopOutOfPosition));
        }

        public bool CouldFlopContinuationBetMWOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((MultiWayFlopContinuationBetPossible) && (FlopOutOfPosition));
        }

        /// <summary>
        /// Cash-out amount minus the amount the hand would have won without cashing out. For
        /// example, 1500 − 2000 = −500 cents.
        /// </summary>
        public long CashoutDiffInCents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (CashOutInCents - NoCashOutWonInCents);
        }

        /// <summary>
        /// Casting to decimal before dividing avoids integer division, so −500 cents becomes
        /// exactly −5.00.
        /// </summary>
        public decimal CashoutDiff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((decimal)CashoutDiffInCents / 100);
        }

        /// <summary>
        /// Swaps the cash-out amount for the no-cash-out amount in the total won. For example,
        /// total 1500, cash-out 1500 and no-cash-out 2000 give 1500 − 1500 + 2000 = 2000 cents.
        /// </summary>
        public long NetWonHandInCents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (Totalamountwonincents - CashOutInCents + NoCashOutWonInCents);
        }

        public decimal NetWonHand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((decimal)NetWonHandInCents / 100);
        }

        /// <summary>
        /// Expresses net winnings in big blinds. For example, 2000 cents with a 100-cent big blind
        /// gives 20.0.
        /// </summary>
        public double NetWonHandInBB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Without this guard the double division would return Infinity or NaN instead of
                // throwing. Returning 0 keeps hands with no big blind recorded out of any sums.
                if (BigBlindInCents == 0)
                {
                    return 0;
                }

                return (double)NetWonHandInCents / BigBlindInCents;
            }
        }

        /// <summary>
        /// Only a strictly positive cash-out counts, so zero or a negative amount means no
        /// cash-out.
        /// </summary>
        public bool DidCashout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (CashOutInCents > 0);
        }

        /// <summary>
        /// Success means the 3-bettor won the hand without a flop being seen, that is, preflop.
        /// </summary>
        public bool ThreeBetSuccess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidThreeBet) && (Wonhand) && (!SawFlop));
        }

        /// <summary>
        /// Here IP means the 3-bettor's PositionToInt is above the first raiser's. The opportunity
        /// flags test only DidThreeBet with the same comparison.
        /// </summary>
        public bool ThreeBetSuccessIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((ThreeBetSuccess) && (PositionToInt(FirstRaiserPosition) < PositionToInt(ThreeBettorPosition)));
        }

        public bool CouldThreeBetSuccessIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidThreeBet) && (PositionToInt(FirstRaiserPosition) < PositionToInt(ThreeBettorPosition)));
        }

        public bool ThreeBetSuccessOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((ThreeBetSuccess) && (PositionToInt(FirstRaiserPosition) > PositionToInt(ThreeBettorPosition)));
        }

        public bool CouldThreeBetSuccessOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DidThreeBet) && (PositionToInt(FirstRaiserPosition) > PositionToInt(ThreeBettorPosition)));
        }

        /// <summary>
        /// Same pattern one level up: the 4-bettor wins without a flop. IP means the 4-bettor's
        /// PositionToInt exceeds the 3-bettor's.
        /// </summary>
        public bool FourBetSuccess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Didfourbet) && (Wonhand) && (!SawFlop));
        }

        public bool FourBetSuccessIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((FourBetSuccess) && (PositionToInt(ThreeBettorPosition) < PositionToInt(FourBettorPosition)));
        }

        public bool CouldFourBetSuccessIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Didfourbet) && (PositionToInt(ThreeBettorPosition) < PositionToInt(FourBettorPosition)));
        }

        public bool FourBetSuccessOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((FourBetSuccess) && (PositionToInt(ThreeBettorPosition) > PositionToInt(FourBettorPosition)));
        }

        public bool CouldFourBetSuccessOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Didfourbet) && (PositionToInt(ThreeBettorPosition) > PositionToInt(FourBettorPosition)));
        }

        /// <summary>
        /// Cold 4-bet means facing a 3-bet with a preflop string that starts with the key 4500
        /// pattern. The opportunity is facing a 3-bet while No4BetPossible is false.
        /// </summary>
        public bool DidCold4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((PreflopFacingAction == EnumFacingPreflop.ThreeBet) && PreflopActions.StartsWith(StringDecryptor.Decrypt(4500)));
        }

        public bool CouldCold4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((PreflopFacingAction == EnumFacingPreflop.ThreeBet) && (!No4BetPossible));
        }

        /// <summary>
        /// All-in when the committed amounts reach or pass the starting stack. Preflop adds only
        /// bet and call amounts, while each later street adds bet, raise and call. For example, a
        /// stack of 10000 with a 3000 preflop bet and a 7000 flop call gives true.
        /// </summary>
        public bool WentAllIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((StartingStackInCents) <= (BetAmountPreflopInCents + CallAmountPreflopInCents
                   + BetAmountFlopInCents + RaiseAmountFlopInCents + CallAmountFlopInCents
                   + BetAmountTurnInCents + RaiseAmountTurnInCents + CallAmountTurnInCents
                   + BetAmountRiverInCents + RaiseAmountRiverInCents + CallAmountRiverInCents));
        }

        /// <summary>
        /// The same test as the first condition of DidOpenLimp and CouldOpenLimp.
        /// </summary>
        public bool IsUnopened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (PreflopFacingAction == EnumFacingPreflop.Unopened);
        }

        /// <summary>
        /// Cold call counted only from the big-blind seat.
        /// </summary>
        public bool DidColdCallBB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((Position.IsBB()) && (Didcoldcall));
        }
    }
}
