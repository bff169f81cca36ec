/*
 * Derives boolean and ratio flags for one player's hand from the street action strings
 * (PreflopActions, FlopActions, TurnActions, RiverActions), the stored situation enums, position
 * helpers and cent amounts held elsewhere in the partial class. Most flags test a street string's
 * first character, its length or exact equality, often combined with other flags. Many come as a
 * "did" flag paired with a wider "could" flag that also accepts another first action; in pairs
 * such as DidRiverBet and CouldRiverBet, the narrower flag implies the wider one. Several flags
 * build on others here, for example the fold and call variants on FacedFlopCheckRaise or
 * FacedCheckRaiseVsFlopCBet. Every getter is read-only, recomputes on each access and is marked
 * NoInlining, so the JIT keeps it as its own call.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {        
        /// <summary>
        /// True only when FirstRaiserPosition.IsCO() and Couldcoldcall both hold; the SB variant
        /// below differs only in which position check it applies to the first raiser.
        /// </summary>
        public bool CouldColdCallVsOpenRaiseCo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FirstRaiserPosition.IsCO() && Couldcoldcall; }
        }

        public bool CouldColdCallVsOpenRaiseSb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FirstRaiserPosition.IsSB() && Couldcoldcall; }
        }

        public bool IsWalkHand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PreflopFacingAction == EnumFacingPreflop.WalkHand; }
        }

        /// <summary>
        /// Needs at least two flop actions with "X" first and NoFlopSecondRaisePossible clear; e.g.
        /// "XC" qualifies while a lone "X" or any string opening with "B" does not. The turn and
        /// river versions below apply the same test to their own strings and flags.
        /// </summary>
        public bool CouldFlopCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 1 && NoFlopSecondRaisePossible == false &&
                    FlopActions.StartsWith("X");
            }
        }

        public bool CouldTurnCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TurnActions.Length > 1 && NoTurnSecondRaisePossible == false &&
                    TurnActions.StartsWith("X");
            }
        }

        public bool CouldRiverCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return RiverActions.Length > 1 && NoRiverSecondRaisePossible == false &&
                    RiverActions.StartsWith("X");
            }
        }

        #region TAG
        /// <summary>
        /// Requires a non-empty flop string opening with "B" or "X", a called preflop three-bet and
        /// FlopInPosition; an empty flop string fails the first test before any prefix is checked.
        /// </summary>
        public bool CouldBetFlopCalled3BetPreflopIp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 && Calledthreebetpreflop &&
                    (FlopActions.StartsWith("B") || FlopActions.StartsWith("X")) && FlopInPosition;
            }
        }

        /// <summary>
        /// Needs only DidPFR and a flop string of two or more actions beginning with "B"; what
        /// follows the first action is not checked, so "BF" and "BC" both qualify.
        /// </summary>
        public bool CouldBetFoldFlopPfrRaiser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 1 && DidPFR && FlopActions.StartsWith("B");
            }
        }

        /// <summary>
        /// The three FacingXThreeBet flags compare each street's stored
        /// EnumPostFlopThreeBetSituation with FacingThreeBet and do not inspect the action strings.
        /// </summary>
        public bool FacingFlopThreeBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FlopThreeBetSituation == EnumPostFlopThreeBetSituation.FacingThreeBet; }
        }

        public bool FacingTurnThreeBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnThreeBetSituation == EnumPostFlopThreeBetSituation.FacingThreeBet; }
        }

        public bool FacingRiverThreeBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return RiverThreeBetSituation == EnumPostFlopThreeBetSituation.FacingThreeBet; }
        }       

        /// <summary>
        /// The FacedXCheckRaise flags likewise read only the stored street situation, compared with
        /// EnumPostFlopSituation.FacingCheckRaise.
        /// </summary>
        public bool FacedFlopCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FlopSituation == EnumPostFlopSituation.FacingCheckRaise; }
        }

        public bool FacedTurnCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnSituation == EnumPostFlopSituation.FacingCheckRaise; }
        }

        public bool FacedRiverCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return RiverSituation == EnumPostFlopSituation.FacingCheckRaise; }
        }

        /// <summary>
        /// Tests only the first character of the flop string, so it relies on FacedFlopCheckRaise
        /// to tie the fold to the check-raise; the turn and river versions and CalledTurnCheckRaise
        /// follow the same pattern with their own strings.
        /// </summary>
        public bool FoldedToFlopCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacedFlopCheckRaise && FlopActions.StartsWith("F"); }
        }

        public bool FoldedToTurnCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacedTurnCheckRaise && TurnActions.StartsWith("F"); }
        }

        public bool FoldedToRiverCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacedRiverCheckRaise && RiverActions.StartsWith("F"); }
        }

        public bool CalledTurnCheckRaise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacedTurnCheckRaise && TurnActions.StartsWith("C"); }
        }

        /// <summary>
        /// Checks the first action on each street: flop and turn strings opening with "B" and a
        /// river string opening with "X"; e.g. flop "BC", turn "B", river "X" qualifies.
        /// CouldCheckRiverAfterBBLine widens only the river test to "X" or "B", so this flag
        /// implies that one.
        /// </summary>
        public bool CheckedRiverAfterBBLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 && FlopActions.StartsWith("B") &&
                    TurnActions.Length > 0 && TurnActions.StartsWith("B") &&
                    RiverActions.Length > 0 && RiverActions.StartsWith("X");
            }
        }

        public bool CouldCheckRiverAfterBBLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 && FlopActions.StartsWith("B") &&
                    TurnActions.Length > 0 && TurnActions.StartsWith("B") &&
                    RiverActions.Length > 0 && (RiverActions.StartsWith("X") || RiverActions.StartsWith("B"));
            }
        }

        /// <summary>
        /// Unlike the BB-line flags, flop and turn must equal "B" and "X" exactly, so a flop of
        /// "BC" or a turn of "XC" fails; only the river is tested by prefix. CouldBetRiverOnBXLine
        /// keeps the exact flop and turn tests and also admits a river opening with "X".
        /// </summary>
        public bool DidBetRiverOnBXLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 && FlopActions.Equals("B") &&
                    TurnActions.Length > 0 && TurnActions.Equals("X") &&
                    RiverActions.Length > 0 && RiverActions.StartsWith("B");
            }
        }

        public bool CouldBetRiverOnBXLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 && FlopActions.Equals("B") &&
                    TurnActions.Length > 0 && TurnActions.Equals("X") &&
                    RiverActions.Length > 0 && (RiverActions.StartsWith("B") || RiverActions.StartsWith("X"));
            }
        }

        /// <summary>
        /// The six continuation-bet flags split Facingflopcontinuationbet,
        /// Calledflopcontinuationbet and Foldedtoflopcontinuationbet by FlopInPosition, so whenever
        /// a base flag is true exactly one of its IP and OOP versions is true.
        /// </summary>
        public bool FacingflopcontinuationbetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Facingflopcontinuationbet && FlopInPosition; }
        }

        public bool FacingflopcontinuationbetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Facingflopcontinuationbet && !FlopInPosition; }
        }

        public bool CalledflopcontinuationbetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Calledflopcontinuationbet && FlopInPosition; }
        }

        public bool CalledflopcontinuationbetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Calledflopcontinuationbet && !FlopInPosition; }
        }

        public bool FoldToFlopcontinuationbetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Foldedtoflopcontinuationbet && FlopInPosition; }
        }

        public bool FoldToFlopcontinuationbetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Foldedtoflopcontinuationbet && !FlopInPosition; }
        }
           
        /// <summary>
        /// Splits Foldedtothreebetpreflop by the FacedThreeBetIP/OOP helpers in the EP3B region;
        /// those two are mutually exclusive, so at most one of these fold flags is true.
        /// </summary>
        public bool FoldToThreeBetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Foldedtothreebetpreflop && FacedThreeBetIP; }
        }

        public bool FoldToThreeBetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Foldedtothreebetpreflop && FacedThreeBetOOP; }
        }

        /// <summary>
        /// DidRiverBet implies CouldRiverBet, which also accepts a river string opening with "X".
        /// </summary>
        public bool DidRiverBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return RiverActions.Length > 0 && RiverActions.StartsWith("B"); }
        }

        public bool CouldRiverBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return RiverActions.Length > 0 && (RiverActions.StartsWith("B") || RiverActions.StartsWith("X")); }
        }
        #endregion TAG

        #region Showdown 4B shove
        /// <summary>
        /// Requires Facedfourbetpreflop and a preflop string whose first character is "5".
        /// </summary>
        public bool Did5Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Facedfourbetpreflop && PreflopActions.StartsWith("5"); }
        }

        /// <summary>
        /// Needs No5BetPossible clear, a faced four-bet and at least two preflop actions; the first
        /// preflop character is not tested here.
        /// </summary>
        public bool Could5Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return No5BetPossible == false && Facedfourbetpreflop && PreflopActions.Length > 1; }
        }

        /// <summary>
        /// The call and fold variants reuse FacedCheckRaiseVsFlopCBet and only test whether the
        /// first flop action is "C" or "F".
        /// </summary>
        public bool CalledCheckRaiseVsFlopCBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacedCheckRaiseVsFlopCBet && FlopActions.StartsWith("C"); }
        }

        public bool FoldedCheckRaiseVsFlopCBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacedCheckRaiseVsFlopCBet && FlopActions.StartsWith("F"); }
        }       

        /// <summary>
        /// Needs DidFlopCheckRaise, Facingflopcontinuationbet and a flop string of three or more
        /// actions; e.g. "XRC" passes the length test while "XR" does not.
        /// </summary>
        public bool FacedCheckRaiseVsFlopCBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DidFlopCheckRaise && Facingflopcontinuationbet && FlopActions.Length > 2; }
        }     
        #endregion  

        #region Checkraise stuff

        /// <summary>
        /// The turn flags in this region share a base: DidPFR, Flopcontinuationbetpossible, a flop
        /// string opening with "X" and TurnSituation other than FacingBetRaise; they differ only in
        /// the first turn action and minimum turn length. This one needs a turn string opening with
        /// "X" and holding at least two actions, e.g. "XC".
        /// </summary>
        public bool FacedTurnBetAfterCheckWhenCheckedFlopAsPfrOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TurnActions.Length > 1 && DidPFR && Flopcontinuationbetpossible &&
                    FlopActions.StartsWith("X") &&
                    TurnActions.StartsWith("X") && TurnSituation != EnumPostFlopSituation.FacingBetRaise;
            }
        }

        /// <summary>
        /// Same base with a turn string opening with "C" and two or more actions;
        /// CalledTurnBetWhenCheckedFlopAsPfr below differs only in also accepting a single "C".
        /// </summary>
        public bool CheckedCalledTurnWhenCheckedFlopAsPfr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TurnActions.Length > 1 && DidPFR && Flopcontinuationbetpossible &&
                    FlopActions.StartsWith("X") &&
                    TurnActions.StartsWith("C") && TurnSituation != EnumPostFlopSituation.FacingBetRaise;
            }
        }

        public bool CheckedFoldedToTurnWhenCheckedFlopAsPfr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TurnActions.Length > 1 && DidPFR && Flopcontinuationbetpossible &&
                    FlopActions.StartsWith("X") &&
                    TurnActions.StartsWith("F") && TurnSituation != EnumPostFlopSituation.FacingBetRaise;
            }
        }

        /// <summary>
        /// Widest of these: a non-empty turn string opening with "F", "C" or "R", so it holds
        /// whenever any of the Called, Folded or Raised variants below holds.
        /// </summary>
        public bool FacedTurnBetWhenCheckedFlopAsPfr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TurnActions.Length > 0 && DidPFR && Flopcontinuationbetpossible &&
                    FlopActions.StartsWith("X") &&
                    (TurnActions.StartsWith("F") || TurnActions.StartsWith("C") || TurnActions.StartsWith("R")) && TurnSituation != EnumPostFlopSituation.FacingBetRaise;
            }
        }

        public bool CalledTurnBetWhenCheckedFlopAsPfr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnActions.Length > 0 && DidPFR && Flopcontinuationbetpossible && FlopActions.StartsWith("X") && TurnActions.StartsWith("C") && TurnSituation != EnumPostFlopSituation.FacingBetRaise; }
        }

        public bool FoldedToTurnBetWhenCheckedFlopAsPfr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnActions.Length > 0 && DidPFR && Flopcontinuationbetpossible && FlopActions.StartsWith("X") && TurnActions.StartsWith("F") && TurnSituation != EnumPostFlopSituation.FacingBetRaise; }
        }

        public bool RaisedTurnBetWhenCheckedFlopAsPfr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnActions.Length > 0 && DidPFR && Flopcontinuationbetpossible && FlopActions.StartsWith("X") && TurnActions.StartsWith("R") && TurnSituation != EnumPostFlopSituation.FacingBetRaise; }
        }

        /// <summary>
        /// Divides the stored flop bet by the pot after preflop, both in cents; e.g. a 300-cent bet
        /// into a 600-cent pot gives 0.5. Returns 0 when FlopInfo is null or the pot is zero, which
        /// avoids a division by zero; a missing bet and missing data then both read as 0.
        /// </summary>
        public double FlopBetToPotRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (FlopInfo == null || PotAfterPreflopInCents == 0)
                    return 0;

                return (double)FlopInfo.BetAmountInCents / (double) PotAfterPreflopInCents;
            }
        }

        /// <summary>
        /// Uses the pot after the flop as divisor, with the same null and zero guard; the river
        /// version below uses the pot after the turn.
        /// </summary>
        public double TurnBetToPotRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (TurnInfo == null || PotAfterFlopInCents == 0)
                    return 0;

                return (double)TurnInfo.BetAmountInCents / (double) PotAfterFlopInCents;
            }
        }

        public double RiverBetToPotRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (RiverInfo == null || PotAfterTurnInCents == 0)
                    return 0;

                return (double) RiverInfo.BetAmountInCents / (double) PotAfterTurnInCents;
            }
        }

        /// <summary>
        /// Requires the whole flop string to equal "X" while in position, so "XC" fails;
        /// CouldFlopCheckBehind accepts any in-position flop string opening with "X" or "B".
        /// </summary>
        public bool DidFlopCheckBehind
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 &&
                    FlopInPosition && FlopActions.Equals("X");
            }
        }

        public bool CouldFlopCheckBehind
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FlopActions.Length > 0 &&
                    FlopInPosition &&
                    (FlopActions.StartsWith("X") || FlopActions.StartsWith("B"));
            }
        }

        /// <summary>
        /// Needs the flop string to be exactly "F", whereas RaisedDonkBet below accepts any string
        /// opening with "R".
        /// </summary>
        public bool FoldedToDonkBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacingFlopDonkBet && FlopActions.Equals("F"); }
        }

        public bool RaisedDonkBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FacingFlopDonkBet && FlopActions.StartsWith("R"); }
        }

        public bool FoldedTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnActions.Length > 0 && (TurnActions.Equals("F") || TurnActions.Equals("F")); }
        }

        /// <summary>
        /// Returns true for a turn string opening with "C" or "R", for "X" followed by at least one
        /// more action, or for exactly "F"; e.g. "XF" and "C" count, while a lone "X" or any "B"
        /// start does not. The empty check returns false before any prefix test, and
        /// FacedBetOnRiver applies the same rules to the river string.
        /// </summary>
        public bool FacedBetOnTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (TurnActions.Length == 0) return false;
                return TurnActions.StartsWith("C") || (TurnActions.StartsWith("X") && TurnActions.Length > 1) || TurnActions.StartsWith("R") || TurnActions.Equals("F");
            }
        }

        public bool FacedBetOnRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (RiverActions.Length == 0) return false;

                return RiverActions.StartsWith("C") || (RiverActions.StartsWith("X") && RiverActions.Length > 1) || RiverActions.StartsWith("R") || RiverActions.Equals("F");
            }
        }

        /// <summary>
        /// These three river flags need two or more actions and test only the first one, "C", "F"
        /// or "X" respectively.
        /// </summary>
        public bool CheckedCalledRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return RiverActions.Length > 1 && RiverActions.StartsWith("C");
            }
        }

        public bool CheckedFoldedRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return RiverActions.Length > 1 && RiverActions.StartsWith("F");
            }
        }

        public bool CheckedThenFacedBetOnRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return RiverActions.Length > 1 && RiverActions.StartsWith("X");
            }
        }     
        #endregion

        #region 5-bet
        /// <summary>
        /// Counts as facing a five-bet when Didfourbet holds and the preflop string has three or
        /// more actions; FoldedTo5Bet then only adds a first character of "F".
        /// </summary>
        public bool Faced5Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Didfourbet && PreflopActions.Length > 2; }
        }

        public bool FoldedTo5Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Faced5Bet && PreflopActions.StartsWith("F"); }
        }

        /// <summary>
        /// Counts the flop as a shove when the preflop call and bet plus the flop bet and raise
        /// amounts, all in cents, reach StartingStackInCents and the flop opens with "B", "R" or
        /// "A"; e.g. 2000 + 0 + 8000 + 0 against a 10000 stack qualifies, while a total one cent
        /// short fails whatever the action.
        /// </summary>
        public bool ShovedFlopAfter4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Didfourbet && CallAmountPreflopInCents + BetAmountPreflopInCents + BetAmountFlopInCents + RaiseAmountFlopInCents >= StartingStackInCents &&
                (FlopActions.StartsWith("B") || FlopActions.StartsWith("R") || FlopActions.StartsWith("A"));                
            }
        }

        /// <summary>
        /// Needs Didfourbet, a non-empty flop string and NoFlopFirstRaisePossible clear; no amount
        /// is checked.
        /// </summary>
        public bool CouldShoveFlopAfter4Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Didfourbet && FlopActions.Length > 0 && NoFlopFirstRaisePossible == false; }
        }
        #endregion

        #region EP3B
        /// <summary>
        /// For a faced three-bet, IP requires the player not to be SB and the three-bettor to be
        /// SB, BB or STDRL; OOP covers an SB player and every other three-bettor position, so
        /// exactly one of the two is true whenever Facedthreebetpreflop holds.
        /// </summary>
        public bool FacedThreeBetIP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Facedthreebetpreflop && !Position.IsSB() && (ThreeBettorPosition.IsSB() || ThreeBettorPosition.IsBB() || ThreeBettorPosition.IsSTDRL()); }
        }

        public bool FacedThreeBetOOP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Facedthreebetpreflop && (Position.IsSB() || (!Position.IsSB() && !ThreeBettorPosition.IsSB() && !ThreeBettorPosition.IsBB() && !ThreeBettorPosition.IsSTDRL())); }
        }
        #endregion

        #region Missed CBet against SRP

        /// <summary>
        /// Requires IsSRP, FlopInPosition and a flop string opening with "B";
        /// CouldBetFlopWhenCheckedToSRP also accepts "X" and needs no length check, since
        /// StartsWith is false on an empty string.
        /// </summary>
        public bool BetFlopWhenCheckedToSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FlopActions.Length > 0 && IsSRP && FlopActions.StartsWith("B") && FlopInPosition; }
        }

        public bool CouldBetFlopWhenCheckedToSRP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return IsSRP && (FlopActions.StartsWith("B") || FlopActions.StartsWith("X")) && FlopInPosition; }
        }
        #endregion

        #region General
        /// <summary>
        /// CouldTurnBet and CouldFlopBet accept a street string opening with "B" or "X" and, unlike
        /// the SRP and three-bet variants, check neither position nor preflop context.
        /// </summary>
        public bool CouldTurnBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TurnActions.Length > 0 && (TurnActions.StartsWith("B") || TurnActions.StartsWith("X")); }
        }

        public bool CouldFlopBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FlopActions.Length > 0 && (FlopActions.StartsWith("B") || FlopActions.StartsWith("X")); }
        }
        #endregion
    }
}
