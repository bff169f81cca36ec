/*
 * Derives read-only statistics for DHPlayerHand from its other members, recomputing each value on
 * every read without storing anything. Cent amounts become big-blind multiples, bet-to-pot ratios
 * are sorted into size buckets, and boolean flags are combined with seat tests. Most statistics
 * come as a "did" property and a matching "could" property: the "could" side marks a hand as an
 * opportunity and the "did" side marks the hands that took it. A rate is then the count of one
 * over the count of the other. No getter changes the hand, so they can be read in any order.
 */
using System;
using ProtoBuf;

// ReSharper disable InconsistentNaming
// ReSharper disable NotAccessedField.Global

namespace SelvoLio.DH2
{
    public partial class DHPlayerHand
    {
        /// <summary>
        /// Every InBB property divides a cent amount by BigBlindInCents in double arithmetic, so
        /// 150 cents at a 50-cent big blind reads 3.0. A zero big blind returns 0 first, because
        /// double division by zero would give infinity or NaN rather than throw.
        /// </summary>
        public double BetAmountTurnInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)BetAmountTurnInCents / (double)BigBlindInCents;
            }
        }
        public double RaiseAmountTurnInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)RaiseAmountTurnInCents / (double)BigBlindInCents;
            }
        }
        public double CallAmountTurnInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)CallAmountTurnInCents / (double)BigBlindInCents;
            }
        }
        public double BetAmountRiverInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)BetAmountRiverInCents / (double)BigBlindInCents;
            }
        }
        public double RaiseAmountRiverInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)RaiseAmountRiverInCents / (double)BigBlindInCents;
            }
        }
        public double CallAmountRiverInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)CallAmountRiverInCents / (double)BigBlindInCents;
            }
        }
        /// <summary>
        /// The flop pot is read from PotAfterPreflopInCents, since the pot present on the flop is
        /// what preflop left. Turn and river below follow the same one-street-back pattern, and
        /// TotalPotInBB reads the pot after the river.
        /// </summary>
        public double FlopPotSizeInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)PotAfterPreflopInCents / (double)BigBlindInCents;
            }
        }
        public double TurnPotSizeInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)PotAfterFlopInCents / (double)BigBlindInCents;
            }
        }
        public double RiverPotSizeInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)PotAfterTurnInCents / (double)BigBlindInCents;
            }
        }
        public double TotalPotInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)PotAfterRiverInCents / (double)BigBlindInCents;
            }
        }
        public double TotalWonInBB
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                // The sign of the cent amount carries through the division unchanged, so a
                // negative amount gives a negative big-blind result.
                return (double)Totalamountwonincents / (double)BigBlindInCents;
            }
        }
        /// <summary>
        /// Gives the opening raise size in big blinds, for example a 250-cent open at a 100-cent
        /// blind reads 2.5.
        /// </summary>
        public double OpenRaisePreflopInBBs
        {
            get {
                if (BigBlindInCents == 0)
                {
                    return 0;
                }
                return (double)OpenRaisePreflopInCents / (double)BigBlindInCents;
            }
        }

        /// <summary>
        /// The IP and OOP versions split DidDelayedTurnCBet on TurnInPosition, so at most one of
        /// them is true for a hand, and together they cover every hand where the unsplit flag
        /// holds. The Could pair below splits the opportunity the same way.
        /// </summary>
        public bool DidDelayedTurnCBetIP
        {
            get
            {
                return TurnInPosition && DidDelayedTurnCBet;
            }
        }

        public bool CouldDelayedTurnCBetIP
        {
            get
            {
                return TurnInPosition && CouldDelayedTurnCBet;
            }
        }

        public bool DidDelayedTurnCBetOOP
        {
            get
            {
                return !TurnInPosition && DidDelayedTurnCBet;
            }
        }

        public bool CouldDelayedTurnCBetOOP
        {
            get
            {
                return !TurnInPosition && CouldDelayedTurnCBet;
            }
        }

        /// <summary>
        /// Its opportunity partner is CouldCheckRaiseFlopCBet. The Length &gt; 1 test requires at
        /// least two action characters before the StartsWith check is reached.
        /// </summary>
        public bool CheckRaisedFlopCBet
        {
            get
            {
                // Counts only when the player's flop action string begins with the check "X" and
                // the c-bet was then raised, so a check followed by a call or fold does not count.
                return FlopActions.Length > 1 && Facingflopcontinuationbet && Raisedflopcontinuationbet && FlopActions.StartsWith("X");
            }
        }

        /// <summary>
        /// The opportunity needs only a faced c-bet and a flop check, and it reads DidCheckFlop
        /// rather than inspecting FlopActions.
        /// </summary>
        public bool CouldCheckRaiseFlopCBet
        {
            get
            {
                return Facingflopcontinuationbet && DidCheckFlop;
            }
        }

        /// <summary>
        /// A bet is recognised purely from a positive bet-to-pot ratio, so a ratio of zero or below
        /// means no bet on that street.
        /// </summary>
        public bool DidFlopBet
        {
            get
            {
                return FlopBetToPotRatio > 0;
            }
        }

        public bool DidTurnBet
        {
            get
            {
                return TurnBetToPotRatio > 0;
            }
        }

        /// <summary>
        /// The raise event needs only Raisedflopcontinuationbet in a 3-bet pot. The opportunity
        /// additionally requires having faced the c-bet and CouldRaiseFlop.
        /// </summary>
        public bool RaisedFlopCBetIn3BetPot
        {
            get
            {
                return Raisedflopcontinuationbet && In3BetPot;
            }
        }

        public bool CouldRaiseFlopCBetIn3BetPot
        {
            get
            {
                return Facingflopcontinuationbet && CouldRaiseFlop && In3BetPot;
            }
        }

        /// <summary>
        /// The flop size buckets are cumulative upper bounds, not disjoint ranges. A ratio of 0.4
        /// makes OneHalfOrLess, TwoThirdsOrLess, ThreeQuartersOrLess and OneOrLess all true, while
        /// OneQuarterOrLess stays false. The &gt; 0 test in each keeps hands without a bet out of
        /// every bucket.
        /// </summary>
        public bool FlopBetSizeOneHalfOrLess
        {
            get
            {
                return FlopBetToPotRatio > 0 && FlopBetToPotRatio <= 0.50;
            }
        }

        public bool FlopBetSizeOneQuarterOrLess
        {
            get
            {
                return FlopBetToPotRatio > 0 && FlopBetToPotRatio <= 0.25;
            }
        }

        public bool FlopBetSizeTwoThirdsOrLess
        {
            get
            {
                // The bound is written as 2.0 / 3.0 so that the division is done in double;
                // integer 2 / 3 would be 0 and no ratio could pass both tests.
                return FlopBetToPotRatio > 0 && FlopBetToPotRatio <= 2.0 / 3.0;
            }
        }

        public bool FlopBetSizeThreeQuartersOrLess
        {
            get
            {
                return FlopBetToPotRatio > 0 && FlopBetToPotRatio <= 0.75;
            }
        }

        public bool FlopBetSizeOneOrLess
        {
            get
            {
                return FlopBetToPotRatio > 0 && FlopBetToPotRatio <= 1;
            }
        }

        /// <summary>
        /// The overbet threshold is above 1.01, not above 1. A ratio such as 1.005 therefore falls
        /// in neither this bucket nor FlopBetSizeOneOrLess.
        /// </summary>
        public bool FlopBetSizeMoreThanOne
        {
            get
            {
                return FlopBetToPotRatio > 1.01;
            }
        }

        /// <summary>
        /// The fold and faced flags form the event and opportunity of a fold-to-turn-c-bet rate
        /// limited to 3-bet pots.
        /// </summary>
        public bool FoldToTurnCBetIn3BetPot
        {
            get
            {
                return Foldedtoturncontinuationbet && In3BetPot;
            }
        }

        public bool FacedToTurnCBetIn3BetPot
        {
            get
            {
                return Facingturncontinuationbet && In3BetPot;
            }
        }

        /// <summary>
        /// The turn buckets follow the flop rules and add a one-third bound. A ratio of 0.3
        /// satisfies OneThirdOrLess and every larger bound, but not OneQuarterOrLess.
        /// </summary>
        public bool TurnBetSizeOneHalfOrLess
        {
            get
            {
                return TurnBetToPotRatio > 0 && TurnBetToPotRatio <= 0.50;
            }
        }

        public bool TurnBetSizeOneThirdOrLess
        {
            get
            {
                // The bound is computed as 1.0 / 3.0 in double for the same reason as the
                // two-thirds bound; integer division would give 0.
                return TurnBetToPotRatio > 0 && TurnBetToPotRatio <= 1.0 / 3.0;
            }
        }

        public bool TurnBetSizeOneQuarterOrLess
        {
            get
            {
                return TurnBetToPotRatio > 0 && TurnBetToPotRatio <= 0.25;
            }
        }

        public bool TurnBetSizeTwoThirdsOrLess
        {
            get
            {
                return TurnBetToPotRatio > 0 && TurnBetToPotRatio <= 2.0 / 3.0;
            }
        }

        public bool TurnBetSizeThreeQuartersOrLess
        {
            get
            {
                return TurnBetToPotRatio > 0 && TurnBetToPotRatio <= 0.75;
            }
        }

        public bool TurnBetSizeOneOrLess
        {
            get
            {
                return TurnBetToPotRatio > 0 && TurnBetToPotRatio <= 1;
            }
        }

        /// <summary>
        /// The same 1.01 threshold applies here, so turn ratios between 1 and 1.01 fall in neither
        /// OneOrLess nor MoreThanOne.
        /// </summary>
        public bool TurnBetSizeMoreThanOne
        {
            get
            {
                return TurnBetToPotRatio > 1.01;
            }
        }

        /// <summary>
        /// Only the overbet test is defined for the river in this file, and it uses the same 1.01
        /// threshold as the flop and turn.
        /// </summary>
        public bool RiverBetSizeMoreThanOne
        {
            get
            {
                return RiverBetToPotRatio > 1.01;
            }
        }

        /// <summary>
        /// The WTSD pairs use Sawshowdown for the event and SawFlop for the opportunity, so the
        /// rate is showdowns reached out of flops seen in that line. A hand that called a 3-bet and
        /// saw the flop but not a showdown adds to the opportunity only.
        /// </summary>
        public bool WTSDAfterCalling3Bet
        {
            get
            {
                return Calledthreebetpreflop && Sawshowdown;
            }
        }

        public bool WTSDAfterCalling3BetOpportunity
        {
            get
            {
                return Calledthreebetpreflop && SawFlop;
            }
        }

        /// <summary>
        /// A call of the preflop raise is not tested directly. The hand counts when a 3-bet was
        /// possible, was not made, and the showdown was reached, and the opportunity applies the
        /// same test with SawFlop.
        /// </summary>
        public bool WTSDAfterCallingPfr
        {
            get
            {
                return CouldThreeBet && !DidThreeBet && Sawshowdown;
            }
        }

        public bool WTSDAfterCallingPfrOpportunity
        {
            get
            {
                return CouldThreeBet && !DidThreeBet && SawFlop;
            }
        }

        /// <summary>
        /// The opportunity below is this condition without Sawshowdown and has no SawFlop term.
        /// Every hand counted here is therefore also counted as an opportunity.
        /// </summary>
        public bool WTSDAfterNotCBettingFlopAsPfr
        {
            get
            {
                return DidPFR && Flopcontinuationbetpossible && !Flopcontinuationbetmade && Sawshowdown;
            }
        }

        public bool WTSDAfterNotCBettingFlopAsPfrOpportunity
        {
            get
            {
                return DidPFR && Flopcontinuationbetpossible && !Flopcontinuationbetmade;
            }
        }

        public bool WTSDAfterSeeingTurn
        {
            get
            {
                return SawTurn && Sawshowdown;
            }
        }

        /// <summary>
        /// Like the call-3-bet pair, the 3-bettor pair pairs showdown with DidThreeBet for the
        /// event and flop with DidThreeBet for the opportunity.
        /// </summary>
        public bool WTSDAsPF3Bettor
        {
            get
            {
                return DidThreeBet && Sawshowdown;
            }
        }

        public bool WTSDAsPF3BettorOpportunity
        {
            get
            {
                return DidThreeBet && SawFlop;
            }
        }

        /// <summary>
        /// The limper opportunity needs a raise to be allowed (NoRaisePossible false) and the
        /// preflop situation to be a single limper or multiple limpers. Any other EnumFacingPreflop
        /// value gives false.
        /// </summary>
        public bool CouldRaiseLimpers
        {
            get
            {
                return !NoRaisePossible && (PreflopFacingAction == EnumFacingPreflop.Limper || PreflopFacingAction == EnumFacingPreflop.MultipleLimpers);
            }
        }

        /// <summary>
        /// Each RaisedLimpers seat property pairs with the CouldRaiseLimpers property for the same
        /// seat. The event reads IsRaisedLimpers directly and does not re-check the limper
        /// situation or NoRaisePossible.
        /// </summary>
        public bool RaisedLimpersMP
        {
            get
            {
                return Position.IsMP() && IsRaisedLimpers;
            }
        }

        public bool RaisedLimpersCO
        {
            get
            {
                return Position.IsCO() && IsRaisedLimpers;
            }
        }

        public bool RaisedLimpersBN
        {
            get
            {
                return Position.IsBTN() && IsRaisedLimpers;
            }
        }

        public bool RaisedLimpersSB
        {
            get
            {
                return Position.IsSB() && IsRaisedLimpers;
            }
        }

        public bool RaisedLimpersBB
        {
            get
            {
                return Position.IsBB() && IsRaisedLimpers;
            }
        }

        /// <summary>
        /// Each opportunity here adds a seat test to CouldRaiseLimpers, so it also inherits that
        /// property's limper and NoRaisePossible conditions.
        /// </summary>
        public bool CouldRaiseLimpersMP
        {
            get
            {
                return Position.IsMP() && CouldRaiseLimpers;
            }
        }

        public bool CouldRaiseLimpersCO
        {
            get
            {
                return Position.IsCO() && CouldRaiseLimpers;
            }
        }

        public bool CouldRaiseLimpersBN
        {
            get
            {
                return Position.IsBTN() && CouldRaiseLimpers;
            }
        }

        public bool CouldRaiseLimpersSB
        {
            get
            {
                return Position.IsSB() && CouldRaiseLimpers;
            }
        }

        public bool CouldRaiseLimpersBB
        {
            get
            {
                return Position.IsBB() && CouldRaiseLimpers;
            }
        }
        
        /// <summary>
        /// The 3-bet matrix crosses the opener's seat (FirstRaiserPosition) with seat-specific
        /// DidThreeBet and CouldThreeBet flags. Each matchup's rate is ThreeBetXvsY over
        /// CouldThreeBetXvsY, and both share the same opener test.
        /// </summary>
        public bool ThreeBetMPvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && DidThreeBetMP;
            }
        }
        
        public bool CouldThreeBetMPvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && CouldThreeBetMP;
            }
        }
        
        /// <summary>
        /// The CO matchups cover openers in EP and MP.
        /// </summary>
        public bool ThreeBetCOvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && DidThreeBetCO;
            }
        }

        public bool CouldThreeBetCOvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && CouldThreeBetCO;
            }
        }

        public bool ThreeBetCOvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && DidThreeBetCO;
            }
        }

        public bool CouldThreeBetCOvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && CouldThreeBetCO;
            }
        }
        
        /// <summary>
        /// The BTN matchups cover openers in EP, MP and CO, and read the BN-named flags.
        /// </summary>
        public bool ThreeBetBTNvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && DidThreeBetBN;
            }
        }

        public bool CouldThreeBetBTNvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && CouldThreeBetBN;
            }
        }

        public bool ThreeBetBTNvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && DidThreeBetBN;
            }
        }

        public bool CouldThreeBetBTNvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && CouldThreeBetBN;
            }
        }

        public bool ThreeBetBTNvsCO
        {
            get
            {
                return FirstRaiserPosition.IsCO() && DidThreeBetBN;
            }
        }

        public bool CouldThreeBetBTNvsCO
        {
            get
            {
                return FirstRaiserPosition.IsCO() && CouldThreeBetBN;
            }
        }
        
        /// <summary>
        /// The SB matchups cover every opener from EP through BTN.
        /// </summary>
        public bool ThreeBetSBvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && DidThreeBetSB;
            }
        }
        
        public bool CouldThreeBetSBvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && CouldThreeBetSB;
            }
        }
        
        public bool ThreeBetSBvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && DidThreeBetSB;
            }
        }
        
        public bool CouldThreeBetSBvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && CouldThreeBetSB;
            }
        }
        
        public bool ThreeBetSBvsCO
        {
            get
            {
                return FirstRaiserPosition.IsCO() && DidThreeBetSB;
            }
        }
        
        public bool CouldThreeBetSBvsCO
        {
            get
            {
                return FirstRaiserPosition.IsCO() && CouldThreeBetSB;
            }
        }
        
        public bool ThreeBetSBvsBTN
        {
            get
            {
                return FirstRaiserPosition.IsBTN() && DidThreeBetSB;
            }
        }
        
        public bool CouldThreeBetSBvsBTN
        {
            get
            {
                return FirstRaiserPosition.IsBTN() && CouldThreeBetSB;
            }
        }
        
        /// <summary>
        /// The BB has the widest set, with one matchup for each opener from EP through SB.
        /// </summary>
        public bool ThreeBetBBvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && DidThreeBetBB;
            }
        }
        
        public bool CouldThreeBetBBvsEP
        {
            get
            {
                return FirstRaiserPosition.IsEP() && CouldThreeBetBB;
            }
        }
        
        public bool ThreeBetBBvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && DidThreeBetBB;
            }
        }
        
        public bool CouldThreeBetBBvsMP
        {
            get
            {
                return FirstRaiserPosition.IsMP() && CouldThreeBetBB;
            }
        }
        
        public bool ThreeBetBBvsCO
        {
            get
            {
                return FirstRaiserPosition.IsCO() && DidThreeBetBB;
            }
        }
        
        public bool CouldThreeBetBBvsCO
        {
            get
            {
                return FirstRaiserPosition.IsCO() && CouldThreeBetBB;
            }
        }
        
        public bool ThreeBetBBvsBTN
        {
            get
            {
                return FirstRaiserPosition.IsBTN() && DidThreeBetBB;
            }
        }
        
        public bool CouldThreeBetBBvsBTN
        {
            get
            {
                return FirstRaiserPosition.IsBTN() && CouldThreeBetBB;
            }
        }
        
        public bool ThreeBetBBvsSB
        {
            get
            {
                return FirstRaiserPosition.IsSB() && DidThreeBetBB;
            }
        }
        
        public bool CouldThreeBetBBvsSB
        {
            get
            {
                return FirstRaiserPosition.IsSB() && CouldThreeBetBB;
            }
        }

        /// <summary>
        /// The fold-to-3-bet properties test the player's own seat (Position) against the seat of
        /// the player who 3-bet (ThreeBettorPosition). The 3-bet matrix above uses
        /// FirstRaiserPosition instead. Foldedtothreebetpreflop gives the event and
        /// Facedthreebetpreflop the opportunity.
        /// </summary>
        public bool FoldTo3BetInEPvs3BetMP
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsMP() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInEPvs3BetMP
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsMP() && Facedthreebetpreflop;
            }
        }
        
        public bool FoldTo3BetInEPvs3BetCO
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsCO() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInEPvs3BetCO
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsCO() && Facedthreebetpreflop;
            }
        }
        
        public bool FoldTo3BetInEPvs3BetBTN
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsBTN() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInEPvs3BetBTN
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsBTN() && Facedthreebetpreflop;
            }
        }

        /// <summary>
        /// EP players have a pair for each 3-bettor seat from MP through BB, and the three
        /// conditions must all hold for a hand to count.
        /// </summary>
        public bool FoldTo3BetInEPvs3BetSB
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsSB() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInEPvs3BetSB
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsSB() && Facedthreebetpreflop;
            }
        }
        
        public bool FoldTo3BetInEPvs3BetBB
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsBB() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInEPvs3BetBB
        {
            get
            {
                return Position.IsEP() && ThreeBettorPosition.IsBB() && Facedthreebetpreflop;
            }
        }
        
        /// <summary>
        /// The MP versions start at CO as the 3-bettor and otherwise follow the same event and
        /// opportunity pattern as the EP versions.
        /// </summary>
        public bool FoldTo3BetInMPvs3BetCO
        {
            get
            {
                return Position.IsMP() && ThreeBettorPosition.IsCO() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInMPvs3BetCO
        {
            get
            {
                return Position.IsMP() && ThreeBettorPosition.IsCO() && Facedthreebetpreflop;
            }
        }
        
        public bool FoldTo3BetInMPvs3BetBTN
        {
            get
            {
                return Position.IsMP() && ThreeBettorPosition.IsBTN() && Foldedtothreebetpreflop;
            }
        }
        
        public bool CouldFoldTo3BetInMPvs3BetBTN
        {
            get
            {
                return Position.IsMP() && ThreeBettorPosition.IsBTN() && Facedthreebetpreflop;
            }
        }

        /// <summary>
        /// Both the player's MP seat and an SB 3-bettor must match, and a fold is recorded through
        /// Foldedtothreebetpreflop.
        /// </summary>
        public bool FoldTo3BetInMPvs3BetSB
        {
            get
            {
                return Position.IsMP() && ThreeBettorPosition.IsSB() && Foldedtothreebetpreflop;
            }
        }
    }
}
