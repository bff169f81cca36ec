/*
 * Derives one player's per-street betting situations, action counts and hand-strength codes from
 * the flop, turn and river records and the hole and board cards kept elsewhere in this partial
 * class. Every property is a read-only getter, worked out afresh on each read. Most first guard on
 * the street record (a null check, SawFlop/SawTurn/SawRiver, or the length of boardCards), then
 * inspect that street's action string or its stored byte codes. Action strings are matched against
 * prefixes fetched through U8G9dPAPRkg by numeric key, against the character at index 1, or by
 * counting 'B', 'R' and 'C'. The byte 255 marks an absent code or hole card and becomes -1 or is
 * skipped.
 */
namespace SelvoLio.HM2
{
    internal partial class HM2PlayerHand : SelvoLio.HM2.IHM2PlayerHand
    {
        /// <summary>
        /// True when the turn action string starts with either of two looked-up prefixes, keys
        /// 217336 or 4500. Key 4500 is also the prefix that TurnFacingBetRaise's river twin and the
        /// FlopRaisevs… getters test. A missing turn record returns false before any string is
        /// fetched.
        /// </summary>
        public bool TurnFacingBetRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (turn == null) { return false; } if (turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336))) { return true; } return turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)); } }
        /// <summary>
        /// Uses the same two-prefix test with keys 4488 and 395604. RiverFacingBet compares key
        /// 4488 for exact equality, while here it is only a prefix, so longer strings that start
        /// with it also count.
        /// </summary>
        public bool TurnFacingBetFold { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (turn == null) { return false; } if (turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488))) { return true; } return turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395604)); } }
        /// <summary>
        /// Two-prefix test with keys 4494 and 395612. RiverFacingBetCall uses the identical pair,
        /// so changing one key without the other makes turn and river answers disagree for the same
        /// action text.
        /// </summary>
        public bool TurnFacingBetCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (turn == null) { return false; } if (turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494))) { return true; } return turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612)); } }
        /// <summary>
        /// Needs both the key-5692 prefix and at least two characters, so a one-character string
        /// equal to that prefix still gives false. The &amp;&amp; chain stops at the null check
        /// before the string is read.
        /// </summary>
        public bool TurnFacingRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((turn != null) && turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692)) && (turn.turn_action_string().Length > 1)); } }
        /// <summary>
        /// Single-prefix test with key 396100. Unlike TurnFacingRaise there is no length guard, so
        /// the prefix match alone decides.
        /// </summary>
        public bool TurnFacingRaiseRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((turn != null) && turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396100))); } }
        /// <summary>
        /// Key 396092 sits beside 396100 (raise-raise) and 396084 (raise-call). Each of the three
        /// tests is independent, so if two of those prefixes share a start, one action string can
        /// make more than one of them true.
        /// </summary>
        public bool TurnFacingRaiseFold { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((turn != null) && turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396092))); } }
        /// <summary>
        /// Key 396084 completes the trio, and RiverFacingRaiseCall reuses it.
        /// </summary>
        public bool TurnFacingRaiseCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((turn != null) && turn.turn_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396084))); } }
        /// <summary>
        /// The tests run in order and the first hit returns true. First comes exact equality with
        /// the key-4488 string. Next is the key-105632 prefix, but only for strings longer than one
        /// character; a one-character match falls through to the later tests instead of returning
        /// false. Last come the key-4500 and key-4494 prefixes. Those keys serve as fold, raise and
        /// call prefixes elsewhere in this class, but the fold case here needs an exact match.
        /// </summary>
        public bool RiverFacingBet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river == null) { return false; } if (river.river_action_string() == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)) { return true; } if (river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(105632))) { if (river.river_action_string().Length > 1) { return true; } } if (river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500))) { return true; } return river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)); } }
        /// <summary>
        /// River copy of TurnFacingBetRaise with the same keys 217336 and 4500; keep the two in
        /// step.
        /// </summary>
        public bool RiverFacingBetRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river == null) { return false; } if (river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(217336))) { return true; } return river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)); } }
        /// <summary>
        /// River copy of TurnFacingBetFold, keys 4488 and 395604.
        /// </summary>
        public bool RiverFacingBetFold { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river == null) { return false; } if (river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488))) { return true; } return river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395604)); } }
        /// <summary>
        /// River copy of TurnFacingBetCall, keys 4494 and 395612.
        /// </summary>
        public bool RiverFacingBetCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river == null) { return false; } if (river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494))) { return true; } return river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612)); } }
        /// <summary>
        /// Same rule as TurnFacingRaise: the key-5692 prefix plus a minimum length of two.
        /// </summary>
        public bool RiverFacingRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((river != null) && river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(5692)) && (river.river_action_string().Length > 1)); } }
        /// <summary>
        /// The river raise variants reuse the turn keys 396100, 396092 and 396084 and, like them,
        /// have no length guard.
        /// </summary>
        public bool RiverFacingRaiseRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((river != null) && river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396100))); } }
        public bool RiverFacingRaiseFold { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((river != null) && river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396092))); } }
        public bool RiverFacingRaiseCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((river != null) && river.river_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(396084))); } }
        /// <summary>
        /// Counts every 'B' and 'R' anywhere in the flop action string, not just the first action;
        /// "BRC" gives 2. The getter reads flop with no null check of its own, so it depends on
        /// SawFlop being false whenever flop is null.
        /// </summary>
        public int FlopTotalBetsAndRaises { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (!SawFlop) { return 0; } int count = 0; string actions = flop.flop_action_string(); for (int i = 0; i < actions.Length; i++) { char action = actions[i]; if (((action == 'B') || (action == 'R'))) { count++; } } return count; } }
        /// <summary>
        /// Counts only 'C' characters, so "BRC" gives 1. The 0 returned when SawFlop is false
        /// equals the count for a string with no calls, and callers cannot tell the two apart.
        /// </summary>
        public int FlopTotalCalls { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (!SawFlop) { return 0; } int count = 0; string actions = flop.flop_action_string(); for (int i = 0; i < actions.Length; i++) { char action = actions[i]; if ((action == 'C')) { count++; } } return count; } }
        /// <summary>
        /// Turn version of the bet-and-raise count, gated by SawTurn rather than by a null check on
        /// turn.
        /// </summary>
        public int TurnTotalBetsAndRaises { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (!SawTurn) { return 0; } int count = 0; string actions = turn.turn_action_string(); for (int i = 0; i < actions.Length; i++) { char action = actions[i]; if (((action == 'B') || (action == 'R'))) { count++; } } return count; } }
        /// <summary>
        /// Turn call count, with the same SawTurn precondition.
        /// </summary>
        public int TurnTotalCalls { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (!SawTurn) { return 0; } int count = 0; string actions = turn.turn_action_string(); for (int i = 0; i < actions.Length; i++) { char action = actions[i]; if ((action == 'C')) { count++; } } return count; } }
        /// <summary>
        /// River bet-and-raise count; it reads river only after SawRiver is true.
        /// </summary>
        public int RiverTotalBetsAndRaises { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (!SawRiver) { return 0; } int count = 0; string actions = river.river_action_string(); for (int i = 0; i < actions.Length; i++) { char action = actions[i]; if (((action == 'B') || (action == 'R'))) { count++; } } return count; } }
        /// <summary>
        /// River call count with the same gate; 'c' in lower case is not counted, since the
        /// comparison is exact.
        /// </summary>
        public int RiverTotalCalls { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (!SawRiver) { return 0; } int count = 0; string actions = river.river_action_string(); for (int i = 0; i < actions.Length; i++) { char action = actions[i]; if ((action == 'C')) { count++; } } return count; } }
        /// <summary>
        /// Builds a fresh Cards set from up to four hole-card slots, skipping any slot that holds
        /// 255, and returns that set's IsPaired. For a two-card hand with slots 3 and 4 at 255,
        /// only two cards are added. Each byte is cast to int for the Card constructor.
        /// </summary>
        public bool DealtPocketPair { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { SelvoLio.HM2.Cards cards = new SelvoLio.HM2.Cards(); if (holeCard1 != 255) { cards.AddCard(new SelvoLio.HM2.Card((int)holeCard1)); } if (holeCard2 != 255) { cards.AddCard(new SelvoLio.HM2.Card((int)holeCard2)); } if (holeCard3 != 255) { cards.AddCard(new SelvoLio.HM2.Card((int)holeCard3)); } if (holeCard4 != 255) { cards.AddCard(new SelvoLio.HM2.Card((int)holeCard4)); } return cards.IsPaired; } }
        /// <summary>
        /// True only for the five flop made-hand codes 60, 61, 62, 120 and 140. Any other code,
        /// including the 255 sentinel, or a missing flop gives false. Widening the rule means
        /// adding codes to this list.
        /// </summary>
        public bool FloppedSet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (flop == null) { return false; } return ((flop.flop_madehandvalue == 60) || (flop.flop_madehandvalue == 61) || (flop.flop_madehandvalue == 62) || (flop.flop_madehandvalue == 120) || (flop.flop_madehandvalue == 140)); } }
        /// <summary>
        /// A missing flop returns the named Unknown member, while a present flop with the 255
        /// sentinel is converted from -1. Enum.ToObject does not check that a number is a defined
        /// member, so the stored code, or -1, comes back unchanged in enum form.
        /// </summary>
        public SelvoLio.MadeHandType FlopMadeHandValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (flop == null) { return SelvoLio.MadeHandType.Unknown; } return ((SelvoLio.MadeHandType)System.Enum.ToObject(typeof(SelvoLio.MadeHandType), ((flop.flop_madehandvalue != 255) ? flop.flop_madehandvalue : -1))); } }
        /// <summary>
        /// Same two-path mapping as FlopMadeHandValue, reading turn_madehandvalue.
        /// </summary>
        public SelvoLio.MadeHandType TurnMadeHandValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (turn == null) { return SelvoLio.MadeHandType.Unknown; } return ((SelvoLio.MadeHandType)System.Enum.ToObject(typeof(SelvoLio.MadeHandType), ((turn.turn_madehandvalue != 255) ? turn.turn_madehandvalue : -1))); } }
        /// <summary>
        /// Same mapping for the river record.
        /// </summary>
        public SelvoLio.MadeHandType RiverMadeHandValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river == null) { return SelvoLio.MadeHandType.Unknown; } return ((SelvoLio.MadeHandType)System.Enum.ToObject(typeof(SelvoLio.MadeHandType), ((river.river_madehandvalue != 255) ? river.river_madehandvalue : -1))); } }
        /// <summary>
        /// The integer form returns -1 for both a missing flop and the 255 sentinel, so unlike
        /// FlopMadeHandValue those cases look alike. Any other byte passes through unchanged; 61
        /// stays 61.
        /// </summary>
        public int FlopMadeHandValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((flop != null) && (flop.flop_madehandvalue != 255)) { return flop.flop_madehandvalue; } return -1; } }
        /// <summary>
        /// Turn integer code with the same -1 rule.
        /// </summary>
        public int TurnMadeHandValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((turn != null) && (turn.turn_madehandvalue != 255)) { return turn.turn_madehandvalue; } return -1; } }
        /// <summary>
        /// River integer code with the same -1 rule.
        /// </summary>
        public int RiverMadeHandValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((river != null) && (river.river_madehandvalue != 255)) { return river.river_madehandvalue; } return -1; } }
        /// <summary>
        /// Flop flush-draw byte as an int, -1 when the flop is missing or holds 255.
        /// </summary>
        public int FlopFlushDrawValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((flop != null) && (flop.flop_flushdrawvalue != 255)) { return flop.flop_flushdrawvalue; } return -1; } }
        /// <summary>
        /// Turn flush-draw byte with the same rule.
        /// </summary>
        public int TurnFlushDrawValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((turn != null) && (turn.turn_flushdrawvalue != 255)) { return turn.turn_flushdrawvalue; } return -1; } }
        /// <summary>
        /// Flop straight-draw byte with the same rule.
        /// </summary>
        public int FlopStraightDrawValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((flop != null) && (flop.flop_straightdrawvalue != 255)) { return flop.flop_straightdrawvalue; } return -1; } }
        /// <summary>
        /// Turn straight-draw byte with the same rule.
        /// </summary>
        public int TurnStraightDrawValueInt { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if ((turn != null) && (turn.turn_straightdrawvalue != 255)) { return turn.turn_straightdrawvalue; } return -1; } }
        /// <summary>
        /// A missing flop yields NoFlushDraw, but a stored 255 becomes -1 through Enum.ToObject.
        /// The two absent cases therefore map to different values unless NoFlushDraw is itself -1.
        /// </summary>
        public SelvoLio.FlushDrawType FlopFlushDrawValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (flop != null) { return ((SelvoLio.FlushDrawType)System.Enum.ToObject(typeof(SelvoLio.FlushDrawType), ((flop.flop_flushdrawvalue != 255) ? flop.flop_flushdrawvalue : -1))); } return SelvoLio.FlushDrawType.NoFlushDraw; } }
        /// <summary>
        /// Same split for straight draws: NoStraightDraw for a null flop, -1 for the sentinel.
        /// </summary>
        public SelvoLio.StraightDrawType FlopStraightDrawValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (flop != null) { return ((SelvoLio.StraightDrawType)System.Enum.ToObject(typeof(SelvoLio.StraightDrawType), ((flop.flop_straightdrawvalue != 255) ? flop.flop_straightdrawvalue : -1))); } return SelvoLio.StraightDrawType.NoStraightDraw; } }
        /// <summary>
        /// Turn flush draw, same split between the null record and the 255 sentinel.
        /// </summary>
        public SelvoLio.FlushDrawType TurnFlushDrawValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (turn != null) { return ((SelvoLio.FlushDrawType)System.Enum.ToObject(typeof(SelvoLio.FlushDrawType), ((turn.turn_flushdrawvalue != 255) ? turn.turn_flushdrawvalue : -1))); } return SelvoLio.FlushDrawType.NoFlushDraw; } }
        /// <summary>
        /// Turn straight draw, same split.
        /// </summary>
        public SelvoLio.StraightDrawType TurnStraightDrawValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (turn != null) { return ((SelvoLio.StraightDrawType)System.Enum.ToObject(typeof(SelvoLio.StraightDrawType), ((turn.turn_straightdrawvalue != 255) ? turn.turn_straightdrawvalue : -1))); } return SelvoLio.StraightDrawType.NoStraightDraw; } }
        /// <summary>
        /// River flush draw, same split.
        /// </summary>
        public SelvoLio.FlushDrawType RiverFlushDrawValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river != null) { return ((SelvoLio.FlushDrawType)System.Enum.ToObject(typeof(SelvoLio.FlushDrawType), ((river.river_flushdrawvalue != 255) ? river.river_flushdrawvalue : -1))); } return SelvoLio.FlushDrawType.NoFlushDraw; } }
        /// <summary>
        /// River straight draw, same split.
        /// </summary>
        public SelvoLio.StraightDrawType RiverStraightDrawValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { if (river != null) { return ((SelvoLio.StraightDrawType)System.Enum.ToObject(typeof(SelvoLio.StraightDrawType), ((river.river_straightdrawvalue != 255) ? river.river_straightdrawvalue : -1))); } return SelvoLio.StraightDrawType.NoStraightDraw; } }
        /// <summary>
        /// Judged from the count of board cards, not from the flop record, so it can be true while
        /// flop is null. With four board cards FlopHappened and TurnHappened are true and
        /// RiverHappened is false.
        /// </summary>
        public bool FlopHappened { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return boardCards.Length >= 3; } }
        /// <summary>
        /// Four or more board cards means the turn was dealt.
        /// </summary>
        public bool TurnHappened { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return boardCards.Length >= 4; } }
        /// <summary>
        /// Needs exactly five board cards, whereas the flop and turn checks accept any count at or
        /// above their threshold.
        /// </summary>
        public bool RiverHappened { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return boardCards.Length == 5; } }
        /// <summary>
        /// Situation code 1 on the flop record is the same code the three check-raise response
        /// getters below require.
        /// </summary>
        public bool FlopCheckRaiseOccured { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((flop != null) && (flop.flop_situation_id == 1)); } }
        /// <summary>
        /// Reads the second action character, index 1, and expects 'F'. The Length &gt; 1 test
        /// comes before the index, so a one-character string gives false instead of throwing; with
        /// situation 1, "RF" gives true.
        /// </summary>
        public bool FlopFoldvsCheckRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 1)) && (flop.flop_action_string().Length > 1) && (flop.flop_action_string()[1] == 'F')); } }
        /// <summary>
        /// Same index-1 check, expecting 'C'.
        /// </summary>
        public bool FlopCallvsCheckRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 1)) && (flop.flop_action_string().Length > 1) && (flop.flop_action_string()[1] == 'C')); } }
        /// <summary>
        /// Same index-1 check, expecting 'R'.
        /// </summary>
        public bool FlopRaisevsCheckRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 1)) && (flop.flop_action_string().Length > 1) && (flop.flop_action_string()[1] == 'R')); } }
        /// <summary>
        /// Situation code 2 gates the donk-bet responses below. Unlike the check-raise ones, these
        /// test a looked-up prefix at the start of the string rather than the character at index 1.
        /// </summary>
        public bool FlopFacingDonkBet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((flop != null) && (flop.flop_situation_id == 2)); } }
        /// <summary>
        /// Prefix key 4488, the one TurnFacingBetFold and RiverFacingBetFold also accept.
        /// </summary>
        public bool FlopFoldvsDonkBet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 2)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488))); } }
        /// <summary>
        /// Prefix key 4494, shared with the call checks on turn and river.
        /// </summary>
        public bool FlopCallvsDonkBet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 2)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494))); } }
        /// <summary>
        /// Prefix key 4500, shared with the bet-raise checks on turn and river.
        /// </summary>
        public bool FlopRaisevsDonkBet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 2)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500))); } }
        /// <summary>
        /// Situation code 3; its three responses reuse keys 4488, 4494 and 4500 in the same roles
        /// as the donk-bet responses.
        /// </summary>
        public bool FlopFacingBetAndRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((flop != null) && (flop.flop_situation_id == 3)); } }
        public bool FlopFoldvsBetAndRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 3)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488))); } }
        public bool FlopCallvsBetAndRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 3)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494))); } }
        public bool FlopRaisevsBetAndRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 3)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500))); } }
        /// <summary>
        /// Situation code 4 follows the same pattern, with the same three prefix keys.
        /// </summary>
        public bool FlopFacingBetAndCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((flop != null) && (flop.flop_situation_id == 4)); } }
        public bool FlopFoldvsBetAndCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 4)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488))); } }
        public bool FlopCallvsBetAndCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 4)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494))); } }
        public bool FlopRaisevsBetAndCall { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((flop != null) && (flop.flop_situation_id == 4)) && flop.flop_action_string().StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500))); } }
        /// <summary>
        /// True only when the flop record carries situation code 5; no action string is examined.
        /// </summary>
        public bool FlopDonkBet { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((flop != null) && (flop.flop_situation_id == 5)); } }
        /// <summary>
        /// Turn counterpart of the flop check-raise group, keyed on turn_situation_id 1.
        /// </summary>
        public bool TurnCheckRaiseOccured { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return ((turn != null) && (turn.turn_situation_id == 1)); } }
        /// <summary>
        /// Index-1 check for 'F' on the turn string, guarded by Length &gt; 1 so short strings give
        /// false.
        /// </summary>
        public bool TurnFoldvsCheckRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((turn != null) && (turn.turn_situation_id == 1)) && (turn.turn_action_string().Length > 1) && (turn.turn_action_string()[1] == 'F')); } }
        public bool TurnCallvsCheckRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((turn != null) && (turn.turn_situation_id == 1)) && (turn.turn_action_string().Length > 1) && (turn.turn_action_string()[1] == 'C')); } }
        /// <summary>
        /// Index-1 check for 'R'; with situation 1, "RR" makes this true and the fold and call
        /// variants false.
        /// </summary>
        public bool TurnRaisevsCheckRaise { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (((turn != null) && (turn.turn_situation_id == 1)) && (turn.turn_action_string().Length > 1) && (turn.turn_action_string()[1] == 'R')); } }
    }
}
