/*
 * Keeps one player's record of a hand and turns its packed per-street strings into per-action
 * numbers in big blinds. The preflop values are split on a looked-up separator and the flop, turn
 * and river objects' values on '~'. Inside each field, entries are separated by '|' and parsed
 * with a fixed culture. The percent methods divide a player's amount, or the amount they faced, by
 * the matching pot figure. The Facing*AllIn checks add up the cents committed through a street,
 * plus any last bet faced, and compare the total with the stack. Parse and index failures become
 * 0, or -1 for equity.
 */
using Npgsql;
using System;
using System.Globalization;
using tDcs4aLBWEVucwcxOhN;
using kdslkm4qqXXaYO1kOw;
using SessionRecords;
using static kdslkm4qqXXaYO1kOw.T71jr5HdrGYxFf1Cr0;
using SelvoLio.HM2;
using SelvoLio.HM3;

namespace SelvoLio.HM2
{
    internal partial class HM2PlayerHand : IHM2PlayerHand
    {
      /// <summary>
      /// Four hole-card slots. Only HoleCard1's getter runs SortHoleCards, so the order the
      /// HoleCard2-4 getters return depends on whether HoleCard1 was read first.
      /// </summary>
      private byte holeCard1;
      private byte holeCard2;
      private byte holeCard3;
      private byte holeCard4;
      private byte numberOfPlayers;
      private byte firstLimperPositionType;
      private byte firstRaiserPositionType;
      private byte firstThreebetPositionType;
      /// <summary>
      /// Packed preflop fields split on a looked-up separator. Fields 5, 6 and 7 hold '|'-separated
      /// per-action values in big blinds, one entry per character of the preflop action string. The
      /// readers below index into these entries.
      /// </summary>
      private string preflopStringValues;
      public string actionsLine;
      private int playerId;
      private byte allInStreet;
      private short buttonOffset;
      private short rakeAmountInCents;
      private decimal accurateRakeAmount;
      private short handRakeAmountInCents;
      private long preflopBetAmountInCents;
      private long preflopCallAmountInCents;
      private byte preflopSituation;
      private bool holeCardsSorted;
      private byte maxStreetSeen;
      private byte positionType;
      private byte preflopActionValue;
      private long effectiveStackSizeInCents;
      private long stackSizeInCents;
      private long sklanskyBucksInCents;
      private int preflopPostedAmountInCents;
      private byte stealSituation;
      private short equityPctWhenAllIn;
      private long netAmountWonInCents;
      private byte pokerSite;
      private SubSiteType subSiteType;
      private DateTime timestamp;
      private int pokerTableId;
      private int gameInfoId;
      private byte winningHoleCard1;
      private byte winningHoleCard2;
      private byte winningHoleCard3;
      private byte winningHoleCard4;
      private byte seatNumber;
      private byte G1ruO95EWK;
      private long gameNumber;
      private long potSizeAfterPreflopInCents;
      private long potSizeAfterFlopInCents;
      private long potSizeAfterTurnInCents;
      private byte numberOfPlayersSawFlop;
      private byte numberOfPlayersSawTurn;
      private byte numberOfPlayersSawRiver;
      private short[] boardCards;
      private long potSizeAfterRiverInCents;
      private byte numberOfPlayersSawShowdown;
      private byte preflopSituationalBitmask;
      private byte postflopSituationalBitmask;
      private byte facingOpenShoveBitmask;
      private byte facingSqueezeDetails;
      private byte maxStreetSeenByOpponentHero;
      private long winningPlayerNetAmountWonInCents;
      private IGameInfo gameInfo;
      private HM2PlayerHandFlop flop;
      private HM2PlayerHandTurn turn;
      private HM2PlayerHandRiver river;
      private ITournament tournament;
      private bool isHero;
      private string tourneyNumber;
      private int icmDollarsWonInCents;
      private bool needsReimportOfHands;
      private bool needsPlayerNamesFix;
        /// <summary>
        /// Calls SortHoleCards before returning the first card. The other three getters return
        /// their fields as stored and never sort.
        /// </summary>
        public byte HoleCard1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { SortHoleCards(); return holeCard1; } }
        public byte HoleCard2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return holeCard2; } }
        public byte HoleCard3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return holeCard3; } }
        public byte HoleCard4 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return holeCard4; } }
        public short RakeAmountInCents { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return rakeAmountInCents; } }
        public short HandRakeAmountInCents { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return handRakeAmountInCents; } }
        public decimal AccurateRakeAmount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return accurateRakeAmount; } }
        public byte PreflopActionValue { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return preflopActionValue; } }
        public string TourneyNumber
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get { return tourneyNumber; }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          private set { tourneyNumber = value; }
        }

        public int ICMDollarsWonInCents
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get { return icmDollarsWonInCents; }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          private set { icmDollarsWonInCents = value; }
        }

        public bool NeedsReimportOfHands
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get { return needsReimportOfHands; }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          private set { needsReimportOfHands = value; }
        }

        public bool NeedsPlayerNamesFix
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get { return needsPlayerNamesFix; }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          private set { needsPlayerNamesFix = value; }
        }
        /// <summary>
        /// Maps the stored preflop action byte to its action string with fKNoVOru4U. Every preflop
        /// reader below uses the length of this string as the bound on actionIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public string preflop_action_string() { return fKNoVOru4U(preflopActionValue); }
        public int PokerTableID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pokerTableId; } }
        /// <summary>
        /// Reads the pot entry for one preflop action from field 5. Unlike the flop, turn and river
        /// versions, index 0 is returned as stored, with no facing amount subtracted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double PreflopPotSizesPerActionInBBs(int actionIndex)
        {
            // actionIndex must be below the action-string length: with "crf" (length 3), indexes 0
            // to 2 pass. StringSplitOptions.None keeps empty fields, so field 5 stays at position
            // 5 even when earlier fields are blank. An empty field 5 returns 0 without parsing.
            if (preflop_action_string().Length - 1 >= actionIndex && preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[5] != "")
            {
                try
                {
                    // An entry that does not parse, or a '|' list shorter than actionIndex + 1,
                    // throws inside the try and is turned into 0.
                    return double.Parse(preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[5].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the same guard and failure rules as the pot reader: an index past the action
        /// string, an empty field 6, a short list or a bad number all give 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double PreflopBetOrRaisedFacingPlayerPerActionInBBs(int actionIndex)
        {
            // Field 6 holds the bet faced per action; the value at actionIndex is returned.
            if (preflop_action_string().Length - 1 >= actionIndex && preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[6] != "")
            {
                try
                {
                    string[] all_values = preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[6].Split('|');
                    double final = 0;
                    // Only the entry at actionIndex is read: actionIndex 2 with values "1|2.5|6"
                    // gives 6 BB.
                    for (int i = actionIndex; i <= actionIndex; i++)
                    {
                        // Parses with the same looked-up culture as the other readers, so all
                        // fields share one decimal-separator convention.
                        final += double.Parse(all_values[i], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                    }
                    return final;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sum of the player's own preflop amounts for action indexes 0 through 5.
        /// </summary>
        public double PreflopPlayerActionAmountInBBsAllActions
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                double final = 0;
                // Indexes past the action string or past the '|' list add 0. Five actions of 1,
                // 2.5, 0, 0 and 6 BB give 9.5, and a sixth, missing index adds nothing.
                for (int i = 0; i < 6; i++)
                {
                    try
                    {
                        // The per-index try lets an exception from one index, such as a split on
                        // missing fields, drop only that index while the rest are still summed.
                        final += PreflopPlayerActionAmountInBBs(i);
                    }
                    catch { }
                }
                return final;
            }
        }

        /// <summary>
        /// Reads field 7, the player's own amount per preflop action. Its guard and zero-on-failure
        /// rules match the pot and facing readers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double PreflopPlayerActionAmountInBBs(int actionIndex)
        {
            if (preflop_action_string().Length - 1 >= actionIndex && preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[7] != "")
            {
                try
                {
                    return double.Parse(preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[7].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Tells whether the player's preflop commitment, alone or after paying the last bet faced,
        /// reaches their whole stack. Amounts are in cents and StackSize is scaled by 100 to match.
        /// </summary>
        public bool FacingPreflopAllIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // First case: calls, bets and posted blinds already add up to the stack or more,
                // and the action string ends with the first looked-up suffix. For example, 1500 +
                // 400 + 100 = 2000 cents against a 20 stack (2000) is true. If the sum is enough
                // but the suffix differs, control falls through to the second-suffix test.
                if (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents >= StackSize * 100 && preflop_action_string().EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)))
                {
                    return true;
                }
                else if (preflop_action_string().EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {

                    // Second case: reads the '|' entries of field 6 (bets faced) and takes the
                    // last one, which is the most recent bet in big blinds.
                    string[] all_values = preflopStringValues.Split(new[] { tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395580) }, StringSplitOptions.None)[6].Split('|');
                    decimal result = 0;
                    // On a failed parse, TryParse leaves result at 0, so the test below then
                    // reduces to the committed sum alone. NumberStyles.Any accepts signs,
                    // thousands separators and currency symbols.
                    decimal.TryParse(all_values[all_values.Length - 1], System.Globalization.NumberStyles.Any, CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)), out result);
                    // Converts the BB figure to cents using HandBigBlindSize * 100. For example,
                    // 1600 committed + 5 BB at a 0.5 big blind (250) = 1850 is below 2000, so the
                    // result is false.
                    return (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents) + (result * HandBigBlindSize * 100) >= StackSize * 100;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Flop version of the preflop check. The committed sum adds flop calls and bets, and the
        /// facing figure comes from field 1 of the flop values.
        /// </summary>
        public bool FacingFlopAllIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns false before touching FlopActionsString or flop when the player did not
                // see the flop.
                if (SawFlop == false)
                    return false;

                // Preflop and flop commitments together, in cents, compared with StackSize * 100.
                // This is true only when the flop action string also ends with the first suffix.
                if (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents + FlopCallAmountInCents + FlopBetAmountInCents >= StackSize * 100 && FlopActionsString.EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)))
                {
                    return true;
                }
                else if (FlopActionsString.EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {
                    // flop_stringvalues fields split on '~': 0 holds pots, 1 holds bets faced and
                    // 2 holds the player's amounts. Here the last bet-faced entry is taken.
                    string[] all_values = flop.flop_stringvalues.Split('~')[1].Split('|');
                    decimal result = 0;
                    decimal.TryParse(all_values[all_values.Length - 1], System.Globalization.NumberStyles.Any, CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)), out result);
                    // The last bet faced, in BB, is converted to cents and added to everything
                    // committed through the flop. A failed parse adds 0.
                    return (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents + FlopCallAmountInCents + FlopBetAmountInCents) + (result * HandBigBlindSize * 100) >= StackSize * 100;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Turn version: it needs SawTurn, sums commitments from preflop through the turn, and
        /// reads the last bet faced from field 1 of turn_stringvalues.
        /// </summary>
        public bool FacingTurnAllIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (SawTurn == false)
                    return false;

                // All streets up to and including the turn are added, so chips committed earlier
                // count toward reaching the stack.
                if (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents + FlopCallAmountInCents + FlopBetAmountInCents + TurnCallAmountInCents + TurnBetAmountInCents >= StackSize * 100 && TurnActionsString.EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)))
                {
                    return true;
                }
                else if (TurnActionsString.EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {
                    // Takes the last '|' entry of the turn's bet-faced field. It is converted to
                    // cents on the next line exactly as on the flop.
                    string[] all_values = turn.turn_stringvalues.Split('~')[1].Split('|');
                    decimal result = 0;
                    decimal.TryParse(all_values[all_values.Length - 1], System.Globalization.NumberStyles.Any, CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)), out result);
                    return (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents + FlopCallAmountInCents + FlopBetAmountInCents + TurnCallAmountInCents + TurnBetAmountInCents) + (result * HandBigBlindSize * 100) >= StackSize * 100;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// River version: it needs SawRiver and sums every street's calls and bets plus posted
        /// blinds before comparing with the stack.
        /// </summary>
        public bool FacingRiverAllIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (SawRiver == false)
                    return false;

                if (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents + FlopCallAmountInCents + FlopBetAmountInCents + TurnCallAmountInCents + TurnBetAmountInCents + RiverCallAmountInCents + RiverBetAmountInCents >= StackSize * 100 && RiverActionsString.EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)))
                {
                    return true;
                }
                else if (RiverActionsString.EndsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488)))
                {
                    // Takes the last entry of the river's bet-faced field. A failed parse leaves
                    // 0, so only the committed sum decides.
                    string[] all_values = river.river_stringvalues.Split('~')[1].Split('|');
                    decimal result = 0;
                    decimal.TryParse(all_values[all_values.Length - 1], System.Globalization.NumberStyles.Any, CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)), out result);
                    return (PreflopCallAmountInCents + PreflopBetAmountInCents + preflopPostedAmountInCents + FlopCallAmountInCents + FlopBetAmountInCents + TurnCallAmountInCents + TurnBetAmountInCents + RiverCallAmountInCents + RiverBetAmountInCents) + (result * HandBigBlindSize * 100) >= StackSize * 100;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Flop pot for one action, in BB, from field 0 of the flop values. At index 0 the bet
        /// faced at index 0 is subtracted, so a stored 10 with 3 faced gives 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double FlopPotSizesPerActionInBBs(int actionIndex)
        {
            // Bound check first, then flop must be non-null. An empty pot field returns 0 without
            // parsing.
            if (FlopActionsString.Length - 1 >= actionIndex && flop != null && flop.flop_stringvalues.Split('~')[0] != "")
            {
                try
                {
                    double potInBBs = double.Parse(flop.flop_stringvalues.Split('~')[0].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                    // Only the first action is adjusted. Later indexes return the stored pot as
                    // is.
                    if (actionIndex == 0)
                        return potInBBs - FlopBetOrRaisedFacingPlayerPerActionInBBs(0);
                    else
                        return potInBBs;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Bet or raise faced at one flop action, from field 1 of the flop values. Past-end
        /// indexes, an empty field or parse errors give 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double FlopBetOrRaisedFacingPlayerPerActionInBBs(int actionIndex)
        {
            if (FlopActionsString.Length - 1 >= actionIndex && flop != null && flop.flop_stringvalues.Split('~')[1] != "")
            {
                try
                {
                    return double.Parse(flop.flop_stringvalues.Split('~')[1].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Preflop bet faced as a percent of the preflop pot at the same index: 3 BB faced into a 6
        /// BB pot gives 50. Double division does not throw, so a 0 pot yields infinity or NaN
        /// rather than reaching the catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double PreflopBetOrRaisedFacingPlayerPerActionInPercent(int actionIndex)
        {
            try
            {
                return PreflopBetOrRaisedFacingPlayerPerActionInBBs(actionIndex) / PreflopPotSizesPerActionInBBs(actionIndex) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The flop bet faced at actionIndex is divided by the pot one action earlier, clamped at
        /// index 0. Index 2 uses pot index 1, and indexes 0 and 1 both use pot index 0, which
        /// already has the index-0 bet removed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double FlopBetOrRaisedFacingPlayerPerActionInPercent(int actionIndex)
        {
            try
            {
                return FlopBetOrRaisedFacingPlayerPerActionInBBs(actionIndex) / FlopPotSizesPerActionInBBs(Math.Max(0, actionIndex - 1)) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Player's own flop amount per action from field 2 of the flop values, with the same
        /// guards and zero fallback as the other flop readers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double FlopPlayerActionAmountInBBs(int actionIndex)
        {
            if (FlopActionsString.Length - 1 >= actionIndex && flop != null && flop.flop_stringvalues.Split('~')[2] != "")
            {
                try
                {
                    return double.Parse(flop.flop_stringvalues.Split('~')[2].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Player's preflop amount as a percent of the preflop pot at the same index: 4 BB into 8
        /// BB gives 50.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double PreflopPlayerActionAmountInPercent(int actionIndex)
        {
            try
            {
                return PreflopPlayerActionAmountInBBs(actionIndex) / PreflopPotSizesPerActionInBBs(actionIndex) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Flop equity from the flop object. A stored 0xFF is reported as -1, and any exception,
        /// such as a null flop object, also gives -1.
        /// </summary>
        public int FlopEquityVsRandom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    if (flop.flop_equityvsrandom != 0xFF)
                        return flop.flop_equityvsrandom;
                    else return -1;
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Turn counterpart of FlopEquityVsRandom. 0xFF and any exception both map to -1.
        /// </summary>
        public int TurnEquityVsRandom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    if (turn.turn_equityvsrandom != 0xFF)
                        return turn.turn_equityvsrandom;
                    else return -1;
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// River counterpart. 0xFF and any exception both map to -1.
        /// </summary>
        public int RiverEquityVsRandom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                try
                {
                    if (river.river_equityvsrandom != 0xFF)
                        return river.river_equityvsrandom;
                    else return -1;
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Flop amount divided by the flop pot at the same index. At index 0 the pot excludes the
        /// first bet faced, as FlopPotSizesPerActionInBBs computes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double FlopPlayerActionAmountInPercent(int actionIndex)
        {
            try
            {
                return FlopPlayerActionAmountInBBs(actionIndex) / FlopPotSizesPerActionInBBs(actionIndex) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Turn pot per action from field 0 of turn_stringvalues. Index 0 subtracts the bet faced
        /// at index 0: a stored 12 with 4 faced gives 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double TurnPotSizesPerActionInBBs(int actionIndex)
        {
            // The null check on turn comes before the action-string bound here, unlike the flop
            // readers. An empty pot field returns 0.
            if (turn != null && TurnActionsString.Length - 1 >= actionIndex && turn.turn_stringvalues.Split('~')[0] != "")
            {
                try
                {
                    double potInBBs = double.Parse(
                            turn.turn_stringvalues.Split('~')[0].Split('|')[actionIndex]
                        , CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                    if (actionIndex == 0)
                        return potInBBs - TurnBetOrRaisedFacingPlayerPerActionInBBs(0);
                    else
                        return potInBBs;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Player's turn amount over the turn pot at the same index, times 100. Failures in the
        /// readers surface as 0 numerators or denominators.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double TurnPlayerActionAmountInPercent(int actionIndex)
        {
            try
            {
                return TurnPlayerActionAmountInBBs(actionIndex) / TurnPotSizesPerActionInBBs(actionIndex) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Bet faced per turn action from field 1. An index at or beyond the turn action-string
        /// length returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double TurnBetOrRaisedFacingPlayerPerActionInBBs(int actionIndex)
        {
            if (turn != null && TurnActionsString.Length - 1 >= actionIndex && turn.turn_stringvalues.Split('~')[1] != "")
            {
                try
                {
                    return double.Parse(turn.turn_stringvalues.Split('~')[1].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Turn bet faced over the pot one action earlier, clamped to 0. Index 3 with 6 BB faced
        /// and a 12 BB pot at index 2 gives 50.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double TurnBetOrRaisedFacingPlayerPerActionInPercent(int actionIndex)
        {
            try
            {
                return TurnBetOrRaisedFacingPlayerPerActionInBBs(actionIndex) / TurnPotSizesPerActionInBBs(Math.Max(0, actionIndex - 1)) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Player's own turn amount from field 2 of the turn values, returning 0 on any guard or
        /// parse failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double TurnPlayerActionAmountInBBs(int actionIndex)
        {
            if (turn != null && TurnActionsString.Length - 1 >= actionIndex && turn.turn_stringvalues.Split('~')[2] != "")
            {
                try
                {
                    return double.Parse(turn.turn_stringvalues.Split('~')[2].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// River pot per action from field 0. Index 0 returns the stored pot minus the river bet
        /// faced at index 0, and later indexes return it unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double RiverPotSizesPerActionInBBs(int actionIndex)
        {
            if (river != null && RiverActionsString.Length - 1 >= actionIndex && river.river_stringvalues.Split('~')[0] != "")
            {
                try
                {
                    double potInBBs = double.Parse(river.river_stringvalues.Split('~')[0].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                    if (actionIndex == 0)
                        return potInBBs - RiverBetOrRaisedFacingPlayerPerActionInBBs(0);
                    else
                        return potInBBs;
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// River bet faced per action from field 1, guarded by a non-null river and the river
        /// action-string length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double RiverBetOrRaisedFacingPlayerPerActionInBBs(int actionIndex)
        {
            if (river != null && RiverActionsString.Length - 1 >= actionIndex && river.river_stringvalues.Split('~')[1] != "")
            {
                try
                {
                    return double.Parse(river.river_stringvalues.Split('~')[1].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// River bet faced over the river pot at the previous index, clamped to 0, times 100.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double RiverBetOrRaisedFacingPlayerPerActionInPercent(int actionIndex)
        {
            try
            {
                return RiverBetOrRaisedFacingPlayerPerActionInBBs(actionIndex) / RiverPotSizesPerActionInBBs(Math.Max(0, actionIndex - 1)) * 100;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Player's river amount per action from field 2 of the river values, returning 0 on
        /// failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double RiverPlayerActionAmountInBBs(int actionIndex)
        {
            if (river != null && RiverActionsString.Length - 1 >= actionIndex && river.river_stringvalues.Split('~')[2] != "")
            {
                try
                {
                    return double.Parse(river.river_stringvalues.Split('~')[2].Split('|')[actionIndex], CultureInfo.GetCultureInfo(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395590)));
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Player's river amount as a percent of the river pot at the same action index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public double RiverPlayerActionAmountInPercent(int actionIndex)
        {
            try
            {
                return RiverPlayerActionAmountInBBs(actionIndex) / RiverPotSizesPerActionInBBs(actionIndex) * 100;
            }
            catch
            {
                return 0;
            }
        }

        public IGameInfo GameInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return gameInfo; } }
        /// <summary>
        /// Casts the stored site byte, widened to short by PokerSite, to the PokerSiteType enum.
        /// </summary>
        public PokerSiteType PokerSiteType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (PokerSiteType)PokerSite; } }
        /// <summary>
        /// Reads the game-type id from gameInfo rather than from this hand's own fields.
        /// </summary>
        public short PokerSiteTypeGI { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return gameInfo.PokerGameType_ID; } }
        /// <summary>
        /// Casts the game type held by gameInfo to int, while GameTypeID returns its separate
        /// numeric id.
        /// </summary>
        public int GameType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (int)gameInfo.GameType; } }
        public int GameTypeID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return gameInfo.GameType_ID; } }
        public short PokerSite { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pokerSite; } }
    }
}
