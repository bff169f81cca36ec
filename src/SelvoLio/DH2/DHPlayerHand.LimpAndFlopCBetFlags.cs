/*
 * Derives per-hand statistic flags and two stack ratios for a player hand. It combines flags and
 * counts from elsewhere in the class with prefix tests on the per-street action strings
 * PreflopActions, FlopActions, TurnActions and RiverActions. Each letter in those strings is one
 * decision in order, so a two-letter prefix such as "XR" or "CF" reads the first decision and the
 * one after it. Most properties come in possible/made or faced/folded/called/raised groups, where
 * each outcome flag narrows its opportunity flag with one more condition. No getter here assigns
 * any state, so the flags can be read in any order; the strings are read through Length first, so
 * they are expected to be non-null.
 */
namespace SelvoLio.DH2
{
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System;
    using System.Runtime.CompilerServices;
    using ProtoBuf;

    public partial class DHPlayerHand
    {
        /// <summary>
        /// did hero check the flop
        /// </summary>
        public bool DidCheckFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The action strings hold one letter per decision in order. This tests only the
                // first letter, so any first action of "X" counts as a check here.
                return this.FlopActions.Length > 0 && this.FlopActions.StartsWith("X");
            }
        }

        /// <summary>
        /// Exactly two players on the flop counts as heads-up; the multiway flag below takes three
        /// or more, so the two never hold together. A hand that did not see the flop, or lists
        /// fewer than two players, sets neither.
        /// </summary>
        public bool FacedHandsUpOnFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (this.SawFlop && this.NumberOfPlayersOnFlop == 2);
            }
        }

        /// <summary>
        /// Any count above two is multiway, so a three-way flop and a six-way flop are treated
        /// alike here.
        /// </summary>
        public bool FacedMultiWayOnFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (this.SawFlop && this.NumberOfPlayersOnFlop > 2);
            }
        }

        /// <summary>
        /// A limp is possible only when nobody has raised preflop and hero is not the excluded
        /// seat. In a normal hand the big blind is excluded; in a straddle hand the straddle seat
        /// is excluded instead. Example: IsStraddle false with Position BB gives false, while
        /// IsStraddle true with Position BB gives true if the pot is unraised.
        /// </summary>
        public bool LimpPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                    this.FacingUnraisedPreflop && ((!this.IsStraddle && !this.Position.IsBB()) || (this.IsStraddle && !this.Position.IsSTDRL()));
            }
        }

        /// <summary>
        /// A limp is recorded when the opportunity exists and hero's first preflop decision is "C";
        /// an empty action string gives false.
        /// </summary>
        public bool LimpMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                    this.LimpPossible && this.PreflopActions.Length > 0 && this.PreflopActions.StartsWith("C");
            }
        }

        /// <summary>
        /// Hero faced action after limping when a second preflop letter exists. The three flags
        /// below read that second letter, so "CC" counts as calling, "CF" as folding and "CR" as
        /// reraising.
        /// </summary>
        public bool LimpFaced
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                    this.LimpMade && this.PreflopActions.Length > 1;
            }
        }

        public bool LimpCalled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpFaced && this.PreflopActions.StartsWith("CC");
            }
        }

        /// <summary>
        /// Folding after a limp needs the second preflop letter to be F, for example "CF" or "CFX".
        /// </summary>
        public bool LimpFolded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpFaced && this.PreflopActions.StartsWith("CF");
            }
        }

        public bool LimpReraised
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpFaced && this.PreflopActions.StartsWith("CR");
            }
        }

        /// <summary>
        /// Starting stack divided by the total forced preflop posts. It returns 0 instead of
        /// throwing DivideByZeroException when nothing was posted. Example: a 1500 stack with 150
        /// posted gives 10, and because the division is done in decimal, 1600 over 150 gives about
        /// 10.67 rather than a whole number.
        /// </summary>
        public decimal MRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.MandatoryPreflopTotalPostAmount == 0)
                {
                    return 0m;
                }

                return (decimal)this.StartingStackInCents / this.MandatoryPreflopTotalPostAmount;
            }
        }

        /// <summary>
        /// Same pattern using the big blind from the game type: 2500 cents with a 100 cent big
        /// blind gives 25, and 2550 gives 25.5. A zero big blind returns 0.
        /// </summary>
        public decimal StackInBBs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.GameType.Bigblindincents == 0)
                {
                    return 0m;
                }

                return (decimal)this.StartingStackInCents / this.GameType.Bigblindincents;
            }
        }

        /// <summary>
        /// A street counts as an aggression chance as soon as hero has any recorded action on it;
        /// the turn and river flags apply the same test to their own strings.
        /// </summary>
        public bool FlopAggPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0;
            }
        }

        public bool TurnAggPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (this.TurnActions.Length > 0);
            }
        }

        public bool RiverAggPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (this.RiverActions.Length > 0);
            }
        }

        /// <summary>
        /// The general steal flag narrowed to hero sitting in the small blind.
        /// </summary>
        public bool Smallblindstealattempted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.StealMade && this.Position.IsSB();
            }
        }

        /// <summary>
        /// The flags from here down to the rag-flop pair split flop continuation bets by pot type,
        /// player count and board texture. Each pair applies one narrowing condition to both
        /// Flopcontinuationbetpossible and Flopcontinuationbetmade, so the pair's numerator and
        /// denominator are filtered the same way.
        /// </summary>
        public bool FlopContinuationBetInThreeBetPotPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.In3BetPot;
            }
        }

        public bool FlopContinuationBetInThreeBetPotMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.In3BetPot;
            }
        }

        /// <summary>
        /// Same split as the three-bet pair above, using In4BetPot.
        /// </summary>
        public bool FlopContinuationBetInFourBetPotPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.In4BetPot;
            }
        }

        public bool FlopContinuationBetInFourBetPotMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.In4BetPot;
            }
        }

        /// <summary>
        /// One opponent means exactly two players saw the flop, hero included.
        /// </summary>
        public bool FlopContinuationBetVsOneOpponentPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.NumberOfPlayersOnFlop == 2;
            }
        }

        public bool FlopContinuationBetVsOneOpponentMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.NumberOfPlayersOnFlop == 2;
            }
        }

        /// <summary>
        /// Two opponents means exactly three players on the flop, so these hands are also counted
        /// by the multiway pair below, which takes any count above two.
        /// </summary>
        public bool FlopContinuationBetVsTwoOpponentsPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.NumberOfPlayersOnFlop == 3;
            }
        }

        public bool FlopContinuationBetVsTwoOpponentsMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.NumberOfPlayersOnFlop == 3;
            }
        }

        public bool MultiWayFlopContinuationBetPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.NumberOfPlayersOnFlop > 2;
            }
        }

        public bool MultiWayFlopContinuationBetMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.NumberOfPlayersOnFlop > 2;
            }
        }

        /// <summary>
        /// Board texture comes from IsMonotoneFlop; this pair and the rag pair below are
        /// independent of player count and pot type.
        /// </summary>
        public bool FlopContinuationBetMonotonePotPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.IsMonotoneFlop;
            }
        }

        public bool FlopContinuationBetMonotonePotMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.IsMonotoneFlop;
            }
        }

        public bool FlopContinuationBetRagPotPossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.IsRagFlop;
            }
        }

        public bool FlopContinuationBetRagPotMade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.IsRagFlop;
            }
        }

        /// <summary>
        /// Facing a continuation bet in a pot that reached a three-bet preflop. The three flags
        /// after it read hero's response from the first two flop letters.
        /// </summary>
        public bool FacingFlopContinuationBetFromThreeBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Facingflopcontinuationbet && this.In3BetPot;
            }
        }

        /// <summary>
        /// A fold is read as "XF" or "RF": whatever the first decision was, hero's second flop
        /// decision was a fold.
        /// </summary>
        public bool FoldedToFlopContinuationBetFromThreeBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FacingFlopContinuationBetFromThreeBetPot
                    && (this.FlopActions.StartsWith("XF") || this.FlopActions.StartsWith("RF"));
            }
        }

        /// <summary>
        /// A call is read from a flop string starting with "C".
        /// </summary>
        public bool CalledFlopContinuationBetFromThreeBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FacingFlopContinuationBetFromThreeBetPot
                    && (this.FlopActions.StartsWith("CC") || this.FlopActions.StartsWith("C"));
            }
        }

        /// <summary>
        /// A raise is read as "CR" or "RR": a second flop letter R after a first C or R.
        /// </summary>
        public bool RaisedFlopContinuationBetFromThreeBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FacingFlopContinuationBetFromThreeBetPot
                    && (this.FlopActions.StartsWith("CR") || this.FlopActions.StartsWith("RR"));
            }
        }

        /// <summary>
        /// The same response split as the three-bet pot flags above, for pots that reached a
        /// four-bet preflop; the fold, call and raise tests below use the same prefixes.
        /// </summary>
        public bool FacingFlopContinuationBetFromFourBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Facingflopcontinuationbet && this.In4BetPot;
            }
        }

        public bool FoldedToFlopContinuationBetFromFourBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FacingFlopContinuationBetFromFourBetPot
                    && (this.FlopActions.StartsWith("XF") || this.FlopActions.StartsWith("RF"));
            }
        }

        public bool CalledFlopContinuationBetFromFourBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FacingFlopContinuationBetFromFourBetPot
                    && (this.FlopActions.StartsWith("CC") || this.FlopActions.StartsWith("C"));
            }
        }

        public bool RaisedFlopContinuationBetFromFourBetPot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FacingFlopContinuationBetFromFourBetPot
                    && (this.FlopActions.StartsWith("CR") || this.FlopActions.StartsWith("RR"));
            }
        }

        /// <summary>
        /// In-position three-bets compare the numbers from PositionToInt: hero's value must be
        /// greater than the first raiser's. The Oop flags require it to be smaller, so equal values
        /// fall into neither. Example: first raiser 2 and hero 5 gives Ip; first raiser 5 and hero
        /// 2 gives Oop.
        /// </summary>
        public bool DidThreeBetIp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidThreeBet && this.PositionToInt(this.FirstRaiserPosition) < this.PositionToInt(this.Position);
            }
        }

        public bool CouldThreeBetIp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CouldThreeBet && this.PositionToInt(this.FirstRaiserPosition) < this.PositionToInt(this.Position);
            }
        }

        /// <summary>
        /// Mirror of the Ip pair with the comparison reversed.
        /// </summary>
        public bool DidThreeBetOop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidThreeBet && this.PositionToInt(this.FirstRaiserPosition) > this.PositionToInt(this.Position);
            }
        }

        public bool CouldThreeBetOop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CouldThreeBet && this.PositionToInt(this.FirstRaiserPosition) > this.PositionToInt(this.Position);
            }
        }

        /// <summary>
        /// Splits continuation bets on FlopInPosition alone, so every possible or made continuation
        /// bet lands in exactly one of the Ip or Oop flags.
        /// </summary>
        public bool Flopcontinuationipbetmade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && this.FlopInPosition;
            }
        }

        public bool Flopcontinuationipbetpossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && this.FlopInPosition;
            }
        }

        public bool Flopcontinuationoopbetmade
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetmade && !this.FlopInPosition;
            }
        }

        public bool Flopcontinuationoopbetpossible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Flopcontinuationbetpossible && !this.FlopInPosition;
            }
        }

        /// <summary>
        /// Check-fold as preflop raiser out of position: first flop decision a check, second a
        /// fold.
        /// </summary>
        public bool CheckFoldFlopPfrOop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.FlopActions.Length > 1 && this.FlopActions.StartsWith("XF") && !this.FlopInPosition;
            }
        }

        /// <summary>
        /// The same check-fold test for a hero who three-bet preflop.
        /// </summary>
        public bool CheckFoldFlop3BetOop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidThreeBet && this.FlopActions.Length > 1 && this.FlopActions.StartsWith("XF") && !this.FlopInPosition;
            }
        }

        /// <summary>
        /// Bet-fold as preflop raiser reads a flop string starting "RF"; unlike the check-fold
        /// flags above, it has no position condition.
        /// </summary>
        public bool BetFoldFlopPfrRaiser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                        this.DidPFR
                        && this.FlopActions.Length > 1 && this.FlopActions.StartsWith("RF");
            }
        }

        /// <summary>
        /// Hero called a three-bet preflop, checked first on the flop, then bet or raised ("XR"),
        /// and holds position on the flop.
        /// </summary>
        public bool BetFlopCalled3BetPreflopIp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.Calledthreebetpreflop && this.FlopActions.StartsWith("XR")
                    && this.FlopInPosition;
            }
        }

        /// <summary>
        /// The PfrIn flags narrow DidPFR by hero's seat group, using the position helper for each
        /// group.
        /// </summary>
        public bool PfrInEp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.Position.IsEP();
            }
        }

        public bool PfrInMp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.Position.IsMP();
            }
        }

        public bool PfrInCo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.Position.IsCO();
            }
        }

        public bool PfrInBtn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.Position.IsBTN();
            }
        }

        public bool PfrInSb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.Position.IsSB();
            }
        }

        public bool PfrInBb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DidPFR && this.Position.IsBB();
            }
        }

        /// <summary>
        /// Facing a raise is read as check then raise, "XR"; the folded, called and reraised flags
        /// read strings starting "RF", "RC" and "RR". A two-letter prefix only matches strings of
        /// at least two letters, so the Length &gt; 0 test on the flop and the Length &gt; 1 test
        /// on turn and river give the same results.
        /// </summary>
        public bool FacedRaiseFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 1 && this.FlopActions.StartsWith("XR");
            }
        }

        public bool FoldedFacedRaiseFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FlopActions.StartsWith("RF");
            }
        }

        public bool CalledFacedRaiseFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FlopActions.StartsWith("RC");
            }
        }

        public bool ReraisedFacedRaiseFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FlopActions.StartsWith("RR");
            }
        }

        /// <summary>
        /// The turn uses the same letter patterns as the flop flags above.
        /// </summary>
        public bool FacedRaiseTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TurnActions.Length > 1 && this.TurnActions.StartsWith("XR");
            }
        }

        public bool FoldedFacedRaiseTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TurnActions.Length > 1 && this.TurnActions.StartsWith("RF");
            }
        }

        public bool CalledFacedRaiseTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TurnActions.Length > 1 && this.TurnActions.StartsWith("RC");
            }
        }

        public bool ReraisedFacedRaiseTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TurnActions.Length > 1 && this.TurnActions.StartsWith("RR");
            }
        }

        /// <summary>
        /// The river uses the same letter patterns as the flop and turn flags.
        /// </summary>
        public bool FacedRaiseRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RiverActions.Length > 1 && this.RiverActions.StartsWith("XR");
            }
        }

        public bool FoldedFacedRaiseRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RiverActions.Length > 1 && this.RiverActions.StartsWith("RF");
            }
        }

        public bool CalledFacedRaiseRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RiverActions.Length > 1 && this.RiverActions.StartsWith("RC");
            }
        }

        public bool ReraisedFacedRaiseRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RiverActions.Length > 1 && this.RiverActions.StartsWith("RR");
            }
        }

        /// <summary>
        /// Betting when checked to needs a relative position above 1 and a flop string starting
        /// "XX" or "XR"; the Did flag keeps only "XR". Example: "XR" at relative position 2 sets
        /// both flags, "XX" sets only the Can flag, and relative position 1 sets neither.
        /// </summary>
        public bool CanBetWhenCheckedToFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FlopRelativePosition > 1 && (this.FlopActions.StartsWith("XX") || this.FlopActions.StartsWith("XR"));
            }
        }

        public bool DidBetWhenCheckedToFlop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FlopActions.Length > 0 && this.FlopRelativePosition > 1 && this.FlopActions.StartsWith("XR");
            }
        }

        /// <summary>
        /// The same rule on the turn, using TurnRelativePosition.
        /// </summary>
        public bool CanBetWhenCheckedToTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TurnActions.Length > 0 && this.TurnRelativePosition > 1 && (this.TurnActions.StartsWith("XX") || this.TurnActions.StartsWith("XR"));
            }
        }

        public bool DidBetWhenCheckedToTurn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TurnActions.Length > 0 && this.TurnRelativePosition > 1 && this.TurnActions.StartsWith("XR");
            }
        }

        /// <summary>
        /// The same rule on the river, using RiverRelativePosition.
        /// </summary>
        public bool CanBetWhenCheckedToRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RiverActions.Length > 0 && this.RiverRelativePosition > 1 && (this.RiverActions.StartsWith("XX") || this.RiverActions.StartsWith("XR"));
            }
        }

        public bool DidBetWhenCheckedToRiver
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RiverActions.Length > 0 && this.RiverRelativePosition > 1 && this.RiverActions.StartsWith("XR");
            }
        }

        /// <summary>
        /// After facing a squeeze, hero's reply is the second preflop letter after a first C or R:
        /// F means fold here, and C and R mean call and reraise in the two flags below.
        /// </summary>
        public bool FoldedFacedSqueeze
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                        this.PreflopActions.Length > 1 && this.FacedSqueeze && (this.PreflopActions.StartsWith("CF") || this.PreflopActions.StartsWith("RF"));
            }
        }

        public bool CalledFacedSqueeze
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                        this.PreflopActions.Length > 1 && this.FacedSqueeze && (this.PreflopActions.StartsWith("CC") || this.PreflopActions.StartsWith("RC"));
            }
        }

        public bool ReraisedFacedSqueeze
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return
                        this.PreflopActions.Length > 1 && this.FacedSqueeze && (this.PreflopActions.StartsWith("CR") || this.PreflopActions.StartsWith("RR"));
            }
        }

        /// <summary>
        /// The limp flags narrow LimpMade by hero's seat group; LimpPossible inside LimpMade
        /// already excludes the big blind in hands without a straddle.
        /// </summary>
        public bool LimpBtn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpMade && this.Position.IsBTN();
            }
        }

        public bool LimpEp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpMade && this.Position.IsEP();
            }
        }

        public bool LimpMp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpMade && this.Position.IsMP();
            }
        }

        public bool LimpCo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpMade && this.Position.IsCO();
            }
        }

        public bool LimpSb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LimpMade && this.Position.IsSB();
            }
        }

        /// <summary>
        /// A cold call of a three-bet is a first preflop letter C while PreflopFacingAction is
        /// ThreeBet; the four-bet pair below works the same way with FourBet.
        /// </summary>
        public bool DidColdCallThreeBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PreflopActions.Length > 0 && this.CouldColdCallThreeBet && this.PreflopActions.StartsWith("C");
            }
        }

        public bool CouldColdCallThreeBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PreflopFacingAction == EnumFacingPreflop.ThreeBet;
            }
        }

        public bool DidColdCallFourBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PreflopActions.Length > 0 && this.CouldColdCallFourBet && this.PreflopActions.StartsWith("C");
            }
        }

        public bool CouldColdCallFourBet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PreflopFacingAction == EnumFacingPreflop.FourBet;
            }
        }

        /// <summary>
        /// Narrows Didcoldcall by the seat of the first raiser, not by hero's own seat.
        /// </summary>
        public bool DidColdCallVsOpenRaiseBtn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Didcoldcall && this.FirstRaiserPosition.IsBTN();
            }
        }

        public bool DidColdCallVsOpenRaiseCo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Didcoldcall && this.FirstRaiserPosition.IsCO();
            }
        }

        public bool DidColdCallVsOpenRaiseSb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Didcoldcall && this.FirstRaiserPosition.IsSB();
            }
        }

        /// <summary>
        /// Opportunity flag matching DidColdCallVsOpenRaiseBtn; it combines the same first-raiser
        /// test with Couldcoldcall.
        /// </summary>
        public bool CouldColdCallVsOpenRaiseBtn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.FirstRaiserPosition.IsBTN() && this.Couldcoldcall;
            }
        }
    }
}
