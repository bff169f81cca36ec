/*
 * Derives yes/no poker statistics for one player's hand from compact action strings:
 * preflop_action_string() for preflop, and the flop, turn and river objects' own action-string
 * methods for later streets. Preflop properties combine the stored preflopSituation byte (compared
 * with PreflopActionFacingPlayerType values), Position, firstThreebetPositionType and the
 * stack-size flags with prefix, length and character tests on the action string. Opportunity
 * properties named Could or Facing are reused by most of the Did and response properties, so a
 * change to a gate flows into every property built on it. Postflop properties return false when
 * the street object is null, then test its string by prefix, substring or exact match, with
 * continuation-bet situation ids and maxStreetSeen. Nothing is cached: every getter reads fields
 * and calls the string methods on each access, and properties passing the same numeric key to
 * U8G9dPAPRkg test the same text.
 */
using System;
using System.Linq;
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    internal partial class HM2PlayerHand : IHM2PlayerHand
    {
        /// <summary>
        /// True when the preflop string begins with the key-4494 text, with no situation or
        /// position check; DidLimp, DidLimpUnopenedPot, DidColdCall and
        /// CalledPreflopTwoOrMoreRaisers test the same prefix behind their own gates.
        /// </summary>
        public bool PreflopCallFirst
        {
            get
            {
                return this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
            }
        }
        /// <summary>
        /// Narrows PreflopRaiseFirst to hands where FacingUnraisedPotPreflop holds; that check runs
        /// first, so the action string is not read when it fails.
        /// </summary>
        public bool DidRaiseUnraisedPot
        {
            get
            {
                return this.FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// Reads only the stored preflopSituation byte; the action string plays no part.
        /// </summary>
        public bool FacingUnopenedPotPreflop
        {
            get
            {
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.Unopened;
            }
        }
        /// <summary>
        /// The big blind is excluded even in an unopened pot: a big-blind hand with the Unopened
        /// code gives false, while the same code from any other position gives true.
        /// </summary>
        public bool CouldLimpUnopenedPot
        {
            get
            {
                if (!this.FacingUnopenedPotPreflop)
                {
                    return false;
                }
                return !(this.Position == PositionType.BigBlind);
            }
        }
        /// <summary>
        /// Inlines both CouldLimpUnopenedPot tests and adds the key-4494 prefix, so it can be true
        /// only when CouldLimpUnopenedPot is true.
        /// </summary>
        public bool DidLimpUnopenedPot
        {
            get
            {
                return this.FacingUnopenedPotPreflop && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)) && !(this.Position == PositionType.BigBlind);
            }
        }
        /// <summary>
        /// Same test as RaiseFirstAction: the key-4500 prefix with no situation or stack-size gate.
        /// </summary>
        public bool PreflopRaiseFirst
        {
            get
            {
                return this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// Mirrors CouldLimpUnopenedPot but gates on FacingUnraisedPotPreflop instead of the
        /// Unopened code; the big blind is again excluded.
        /// </summary>
        public bool CouldLimp
        {
            get
            {
                if (!FacingUnraisedPotPreflop)
                {
                    return false;
                }
                return !(this.Position == PositionType.BigBlind);
            }
        }
        /// <summary>
        /// CouldLimp plus the key-4494 prefix, written out inline rather than by calling CouldLimp,
        /// so both must be kept in step.
        /// </summary>
        public bool DidLimp
        {
            get
            {
                return FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)) && !(this.Position == PositionType.BigBlind);
            }
        }
        /// <summary>
        /// Only OneLimper and TwoOrMoreLimpers count as limped; any other code, Unopened included,
        /// gives false.
        /// </summary>
        public bool FacingLimpedPotPreflop
        {
            get
            {
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.OneLimper || this.preflopSituation == (byte)PreflopActionFacingPlayerType.TwoOrMoreLimpers;
            }
        }
        public bool FacingPreflopLimpRaise
        {
            get
            {
                // The limp-raise is identified by firstThreebetPositionType being 0, while FacingPreflopThreeBet
                // requires it to be above 0. Only that field separates two situations that share
                // the same action prefix.
                return this.FacingLimpedPotPreflop && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) && this.preflop_action_string().Length > 1 && this.firstThreebetPositionType == 0;
            }
        }
        /// <summary>
        /// Body is identical to PreflopRaiseFirst; a change to the raise prefix must be made in
        /// both.
        /// </summary>
        public bool RaiseFirstAction
        {
            get
            {
                return this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// The stack-size flag is checked first and overrides the situation: a hand facing one
        /// raiser with No3BetPossibleDueToStackSizes set gives false. TwoOrMoreRaisers is not an
        /// opportunity here; CouldColdFourBet covers that code.
        /// </summary>
        public bool CouldThreeBet
        {
            get
            {
                if (No3BetPossibleDueToStackSizes)
                {
                    return false;
                }
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.Raiser || this.preflopSituation == (byte)PreflopActionFacingPlayerType.RaiserPlusCallers;
            }
        }
        /// <summary>
        /// Gating on CouldThreeBet means a hand blocked by stack sizes never counts, even with the
        /// key-4500 prefix; FacingPreflopFourBet and the three four-bet responses start from this
        /// value.
        /// </summary>
        public bool DidThreeBet
        {
            get
            {
                return CouldThreeBet && preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// FoldedTo-, Raised- and CalledPreflopThreeBet all start from this gate, so none of them
        /// can be true on a one-action string.
        /// </summary>
        public bool FacingPreflopThreeBet
        {
            get
            {
                // Besides the matching first action, this requires a later preflop action and a
                // positive firstThreebetPositionType. Without the length check, a single raise that ended the
                // hand would be counted as facing a 3-bet.
                return FacingUnraisedPotPreflop && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)) && this.preflop_action_string().Length > 1 && this.firstThreebetPositionType > 0;
            }
        }
        /// <summary>
        /// Adds the key-114282 prefix to FacingPreflopThreeBet; the response is read from the start
        /// of the string, not from a fixed index as in the four-bet responses.
        /// </summary>
        public bool FoldedToPreflopThreeBet
        {
            get
            {
                return this.FacingPreflopThreeBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(114282));
            }
        }
        /// <summary>
        /// Uses key 118050, the same prefix DidFourBet and DidFiveBet test; with
        /// No4BetPossibleDueToStackSizes clear, this property and DidFourBet always give the same
        /// answer.
        /// </summary>
        public bool RaisedPreflopThreeBet
        {
            get
            {
                return this.FacingPreflopThreeBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(118050));
            }
        }
        /// <summary>
        /// Adds the key-110950 prefix to FacingPreflopThreeBet.
        /// </summary>
        public bool CalledPreflopThreeBet
        {
            get
            {
                return this.FacingPreflopThreeBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110950));
            }
        }
        /// <summary>
        /// Reads only the RaiserPlusCallers code and the key-4500 prefix.
        /// </summary>
        public bool DidSqueeze
        {
            get
            {
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.RaiserPlusCallers && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// Every CouldSqueeze hand is also a CouldThreeBet hand, since RaiserPlusCallers is one of
        /// the two codes CouldThreeBet accepts and both read the same stack flag.
        /// </summary>
        public bool CouldSqueeze
        {
            get
            {
                return !No3BetPossibleDueToStackSizes && this.preflopSituation == (byte)PreflopActionFacingPlayerType.RaiserPlusCallers;
            }
        }
        /// <summary>
        /// Accepts Raiser and TwoOrMoreRaisers but not RaiserPlusCallers, and unlike CouldThreeBet
        /// it has no stack-size gate.
        /// </summary>
        public bool CouldColdCall
        {
            get
            {
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.Raiser || this.preflopSituation == (byte)PreflopActionFacingPlayerType.TwoOrMoreRaisers;
            }
        }
        /// <summary>
        /// In a TwoOrMoreRaisers hand this gives exactly the same result as
        /// CalledPreflopTwoOrMoreRaisers, since both reduce to the key-4494 prefix there.
        /// </summary>
        public bool DidColdCall
        {
            get
            {
                return this.CouldColdCall && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
            }
        }
        /// <summary>
        /// Requires FacingPreflopThreeBet, which brings a positive firstThreebetPositionType and at
        /// least two preflop actions, plus a clear No4BetPossibleDueToStackSizes flag.
        /// </summary>
        public bool CouldFourBet
        {
            get
            {
                return !No4BetPossibleDueToStackSizes && this.FacingPreflopThreeBet && this.preflop_action_string().Length > 1;
            }
        }
        /// <summary>
        /// Example: with FacingPreflopThreeBet true and the four-bet stack flag set, the key-118050
        /// prefix still makes RaisedPreflopThreeBet true while this stays false.
        /// </summary>
        public bool DidFourBet
        {
            get
            {
                return this.CouldFourBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(118050));
            }
        }
        /// <summary>
        /// Any second preflop action after a 3-bet counts as facing a four-bet; what that second
        /// character is does not matter here.
        /// </summary>
        public bool FacingPreflopFourBet
        {
            get
            {
                return this.DidThreeBet && this.preflop_action_string().Length > 1;
            }
        }
        /// <summary>
        /// Same test as FacingPreflopTwoOrMoreRaisers: the TwoOrMoreRaisers code alone, with no
        /// stack-size check.
        /// </summary>
        public bool CouldColdFourBet
        {
            get
            {
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.TwoOrMoreRaisers;
            }
        }
        /// <summary>
        /// Reads the character at index 1 directly; the Length &gt; 1 test must stay before the
        /// index, because short-circuit evaluation is what keeps a one-character string from
        /// throwing IndexOutOfRangeException.
        /// </summary>
        public bool FoldedToPreflopFourBet
        {
            get
            {
                return this.DidThreeBet && this.preflop_action_string().Length > 1 && this.preflop_action_string()[1] == 'F';
            }
        }
        /// <summary>
        /// Same shape as FoldedToPreflopFourBet, matching 'R' at index 1; the first character is
        /// already fixed by DidThreeBet's prefix.
        /// </summary>
        public bool RaisedPreflopFourBet
        {
            get
            {
                return this.DidThreeBet && this.preflop_action_string().Length > 1 && this.preflop_action_string()[1] == 'R';
            }
        }
        /// <summary>
        /// Matches 'C' at index 1; the three four-bet responses each test one different character,
        /// so at most one of them is true for a given string.
        /// </summary>
        public bool CalledPreflopFourBet
        {
            get
            {
                return this.DidThreeBet && this.preflop_action_string().Length > 1 && this.preflop_action_string()[1] == 'C';
            }
        }
        public bool FacingPreflopTwoOrMoreRaisers
        {
            get
            {
                return this.preflopSituation == (byte)PreflopActionFacingPlayerType.TwoOrMoreRaisers;
            }
        }
        /// <summary>
        /// Folded, Called and Raised against two or more raisers apply keys 4488, 4494 and 4500 to
        /// the same situation gate; DefendedTwoOrMoreRaisers counts only the last two.
        /// </summary>
        public bool FoldedToPreflopTwoOrMoreRaisers
        {
            get
            {
                return this.FacingPreflopTwoOrMoreRaisers && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
            }
        }
        public bool CalledPreflopTwoOrMoreRaisers
        {
            get
            {
                return this.FacingPreflopTwoOrMoreRaisers && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
            }
        }
        public bool RaisedPreflopTwoOrMoreRaisers
        {
            get
            {
                return this.FacingPreflopTwoOrMoreRaisers && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// True for a call or a raise against two or more raisers; a fold, or a first action
        /// matching neither key 4494 nor key 4500, gives false.
        /// </summary>
        public bool DefendedTwoOrMoreRaisers
        {
            get
            {
                return this.CalledPreflopTwoOrMoreRaisers || this.RaisedPreflopTwoOrMoreRaisers;
            }
        }
        /// <summary>
        /// Besides a clear No5BetPossibleDueToStackSizes flag, this chains through
        /// FacingPreflopFourBet and DidThreeBet, so the 3-bet stack flag, the situation code and a
        /// second action are all required.
        /// </summary>
        public bool CouldFiveBet
        {
            get
            {
                return !No5BetPossibleDueToStackSizes && this.FacingPreflopFourBet && this.preflop_action_string().Length > 1;
            }
        }
        /// <summary>
        /// Tests the same key-118050 prefix as DidFourBet; only the gate chain separates them,
        /// DidThreeBet here and FacingPreflopThreeBet for four-bets.
        /// </summary>
        public bool DidFiveBet
        {
            get
            {
                return this.CouldFiveBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(118050));
            }
        }
        /// <summary>
        /// DidFourBet already implies at least two actions, so Length &gt; 2 asks for a reply after
        /// the four-bet. Example: a two-character string gives false, a three-character one true.
        /// </summary>
        public bool FacingPreflopFiveBet
        {
            get
            {
                return this.DidFourBet && this.preflop_action_string().Length > 2;
            }
        }
        /// <summary>
        /// The five-bet responses are gated on DidFourBet rather than FacingPreflopFiveBet, so the
        /// keys 396118, 396128 and 396108 alone decide what followed.
        /// </summary>
        public bool FoldedToPreflopFiveBet
        {
            get
            {
                return this.DidFourBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396118));
            }
        }
        public bool RaisedPreflopFiveBet
        {
            get
            {
                return this.DidFourBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396128));
            }
        }
        public bool CalledPreflopFiveBet
        {
            get
            {
                return this.DidFourBet && this.preflop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396108));
            }
        }
        /// <summary>
        /// A null flop object means no flop record; every flop property returns false before
        /// reading the action string.
        /// </summary>
        public bool BetFlop
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692));
            }
        }
        /// <summary>
        /// Key 105632 also appears in FlopFacingBet, where it counts only when a later action
        /// follows.
        /// </summary>
        public bool CheckFlop
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(105632));
            }
        }
        /// <summary>
        /// Turn version of BetFlop, reading turn_action_string() from the turn object.
        /// </summary>
        public bool BetTurn
        {
            get
            {
                return this.turn != null && this.turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692));
            }
        }
        public bool CheckTurn
        {
            get
            {
                return this.turn != null && this.turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(105632));
            }
        }
        /// <summary>
        /// River version of BetFlop, reading river_action_string() from the river object.
        /// </summary>
        public bool BetRiver
        {
            get
            {
                return this.river != null && this.river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692));
            }
        }
        public bool CheckRiver
        {
            get
            {
                return this.river != null && this.river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(105632));
            }
        }
        /// <summary>
        /// Uses Contains rather than StartsWith, so a key-5692 or key-4500 match anywhere in the
        /// flop string counts, including after an earlier action.
        /// </summary>
        public bool BetOrRaisedFlop
        {
            get
            {
                if (this.flop == null)
                {
                    return false;
                }
                if (this.flop.flop_action_string().Contains(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692)))
                {
                    return true;
                }
                return this.flop.flop_action_string().Contains(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        public bool BetOrRaisedTurn
        {
            get
            {
                if (this.turn == null)
                {
                    return false;
                }
                if (this.turn.turn_action_string().Contains(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692)))
                {
                    return true;
                }
                return this.turn.turn_action_string().Contains(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        public bool BetOrRaisedRiver
        {
            get
            {
                if (this.river == null)
                {
                    return false;
                }
                if (this.river.river_action_string().Contains(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692)))
                {
                    return true;
                }
                return this.river.river_action_string().Contains(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// Situation ids 1 and 2 both count as an opportunity; any other id, or no flop object,
        /// gives false. FlopContinuationBetSuccess accepts only id 1.
        /// </summary>
        public bool FlopContinuationBetPossible
        {
            get
            {
                if (this.flop == null)
                {
                    return false;
                }
                if (this.flop.flop_continuationbetsituation_id == 1)
                {
                    return true;
                }
                return this.flop.flop_continuationbetsituation_id == 2;
            }
        }
        /// <summary>
        /// Same id rule as the flop, read from turn_continuationbetsituation_id.
        /// </summary>
        public bool TurnContinuationBetPossible
        {
            get
            {
                if (this.turn == null)
                {
                    return false;
                }
                if (this.turn.turn_continuationbetsituation_id == 1)
                {
                    return true;
                }
                return this.turn.turn_continuationbetsituation_id == 2;
            }
        }
        /// <summary>
        /// Same id rule as the flop, read from river_continuationbetsituation_id.
        /// </summary>
        public bool RiverContinuationBetPossible
        {
            get
            {
                if (this.river == null)
                {
                    return false;
                }
                if (this.river.river_continuationbetsituation_id == 1)
                {
                    return true;
                }
                return this.river.river_continuationbetsituation_id == 2;
            }
        }
        /// <summary>
        /// Prefix key 217336; FlopFacingBetRaise also accepts this prefix.
        /// </summary>
        public bool CheckRaiseFlop
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336));
            }
        }
        public bool CheckRaiseTurn
        {
            get
            {
                return this.turn != null && this.turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336));
            }
        }
        public bool CheckRaiseRiver
        {
            get
            {
                return this.river != null && this.river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336));
            }
        }
        /// <summary>
        /// Exact equality, not a prefix: the whole flop string must equal the key-395604 text,
        /// whereas FlopFacingBetFold accepts any string beginning with it.
        /// </summary>
        public bool CheckFoldFlop
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395604);
            }
        }
        public bool CheckFoldTurn
        {
            get
            {
                return this.turn != null && this.turn.turn_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395604);
            }
        }
        public bool CheckFoldRiver
        {
            get
            {
                return this.river != null && this.river.river_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395604);
            }
        }
        /// <summary>
        /// Exact match on the key-395612 text; FlopFacingBetCall treats the same text as a prefix,
        /// so a longer string satisfies that property but not this one.
        /// </summary>
        public bool CheckCallFlop
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612);
            }
        }
        public bool CheckCallTurn
        {
            get
            {
                return this.turn != null && this.turn.turn_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612);
            }
        }
        public bool CheckCallRiver
        {
            get
            {
                return this.river != null && this.river.river_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612);
            }
        }
        /// <summary>
        /// Example: id 1, maxStreetSeen at Flop and a one-character flop string give true; the same
        /// hand with a two-character flop string gives false.
        /// </summary>
        public bool FlopContinuationBetSuccess
        {
            get
            {
                // A flop c-bet counts as successful only when all three hold: the situation code
                // is 1, maxStreetSeen equals 2, and the player made exactly one flop action.
                // Situation code 2 counts toward FlopContinuationBetPossible but never toward
                // success.
                return this.flop != null && this.flop.flop_continuationbetsituation_id == 1 && this.maxStreetSeen == (byte)StreetType.Flop && this.flop.flop_action_string().Length == 1;
            }
        }
        public bool TurnContinuationBetSuccess
        {
            get
            {
                // The turn uses the same rule as the flop, but with maxStreetSeen equal to 3. A
                // stored value of 2 will not match here even if the other two conditions hold.
                return this.turn != null && this.turn.turn_continuationbetsituation_id == 1 && this.maxStreetSeen == (byte)StreetType.Turn && this.turn.turn_action_string().Length == 1;
            }
        }
        public bool RiverContinuationBetSuccess
        {
            get
            {
                // The river uses the same rule, with maxStreetSeen equal to 4. These per-street
                // constants must stay in step if the stored values change.
                return this.river != null && this.river.river_continuationbetsituation_id == 1 && this.maxStreetSeen == (byte)StreetType.River && this.river.river_action_string().Length == 1;
            }
        }
        /// <summary>
        /// The count properties return stored fields unchanged; nothing in these getters computes
        /// or checks them.
        /// </summary>
        public int NumberOfPlayers
        {
            get
            {
                return this.numberOfPlayers;
            }
        }
        public int NumberOfPlayersSawFlop
        {
            get
            {
                return this.numberOfPlayersSawFlop;
            }
        }
        public int NumberOfPlayersSawTurn
        {
            get
            {
                return this.numberOfPlayersSawTurn;
            }
        }
        public int NumberOfPlayersSawRiver
        {
            get
            {
                return this.numberOfPlayersSawRiver;
            }
        }
        public int NumberOfPlayersSawShowdown
        {
            get
            {
                return this.numberOfPlayersSawShowdown;
            }
        }
        /// <summary>
        /// True in four cases: the flop string equals the key-4488 text exactly; it starts with the
        /// key-105632 text and has more than one character; or it starts with the key-4500 or
        /// key-4494 text. A one-character string matching the key-105632 prefix gives false, since
        /// no later action follows.
        /// </summary>
        public bool FlopFacingBet
        {
            get
            {
                if (this.flop == null)
                {
                    return false;
                }
                // The key-4488 text is tested by equality here, so a longer string that only
                // begins with it falls through to the later checks.
                if (!(this.flop.flop_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {
                    if (!this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(105632)) || this.flop.flop_action_string().Length <= 1)
                    {
                        if (!this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)))
                        {
                            return this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Two prefixes count as raising against a bet: key 217336 and key 4500.
        /// </summary>
        public bool FlopFacingBetRaise
        {
            get
            {
                if (this.flop == null)
                {
                    return false;
                }
                if (this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336)))
                {
                    return true;
                }
                return this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
            }
        }
        /// <summary>
        /// A string beginning with the key-4488 or key-395604 text counts as a fold; the second is
        /// the text CheckFoldFlop requires exactly.
        /// </summary>
        public bool FlopFacingBetFold
        {
            get
            {
                if (this.flop == null)
                {
                    return false;
                }
                if (this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {
                    return true;
                }
                return this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395604));
            }
        }
        /// <summary>
        /// A string beginning with the key-4494 or key-395612 text counts as a call; the second is
        /// the text CheckCallFlop requires exactly.
        /// </summary>
        public bool FlopFacingBetCall
        {
            get
            {
                if (this.flop == null)
                {
                    return false;
                }
                if (this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)))
                {
                    return true;
                }
                return this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612));
            }
        }
        /// <summary>
        /// A key-5692 first action followed by at least one more action counts as facing a raise;
        /// the next three properties split that case by the longer prefixes 396100, 396092 and
        /// 396084.
        /// </summary>
        public bool FlopFacingRaise
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692)) && this.flop.flop_action_string().Length > 1;
            }
        }
        public bool FlopFacingRaiseRaise
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396100));
            }
        }
        public bool FlopFacingRaiseFold
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396092));
            }
        }
        public bool FlopFacingRaiseCall
        {
            get
            {
                return this.flop != null && this.flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396084));
            }
        }
        /// <summary>
        /// Same four-case rule as FlopFacingBet, applied to turn_action_string(); a change to one
        /// should be matched in the other.
        /// </summary>
        public bool TurnFacingBet
        {
            get
            {
                if (this.turn == null)
                {
                    return false;
                }
                if (!(this.turn.turn_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {
                    if (!this.turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(105632)) || this.turn.turn_action_string().Length <= 1)
                    {
                        if (!this.turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)))
                        {
                            return this.turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
                        }
                    }
                }
                return true;
            }
        }
    }
}
