/*
 * Turns per-player hand records into preflop and turn statistics. Each class keeps its own integer
 * counters, which ProcessPlayerHand raises through Interlocked so that increments from several
 * threads are not lost. Value divides those counters into a ratio, Denominator exposes the count
 * that was divided by, and the remaining properties return fixed display and sorting metadata. The
 * percentage stats return decimal.MinValue when nothing qualified, so an empty stat can be told
 * apart from 0%. Clone hands back a new instance with zeroed counters rather than a copy of the
 * accumulated state.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Measures how often the player voluntarily puts chips in when facing one or more limpers
    /// preflop.
    /// </summary>
    public class StatTOTLVPIP : StatBase
    {
        /// <summary>
        /// Despite its name, this counts every hand that faced limpers and is the denominator, not
        /// the number of VPIP hands.
        /// </summary>
        private int _vpip;
        /// <summary>
        /// Numerator: the qualifying hands where DidVpip was true.
        /// </summary>
        private int _VPIPcount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only the two limper cases qualify. Any other facing type leaves both counters
            // untouched.
            if ((playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                 playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                ) 
            {
                // The denominator is raised before DidVpip is checked, so every limped spot
                // counts. For example, 8 limped spots with 2 VPIP hands give a Value of 0.25.
                Interlocked.Increment(ref _vpip);
                if (playerhand.DidVpip)
                    Interlocked.Increment(ref _VPIPcount);
            }

        }

        public override string Header
        {
            get { return "TOT_LV_VPIP"; }
        }
        public override string SearchTerms
        {
            get { return "LimpVPIP"; }
        }
        public override string UserStatname
        {
            get { return "Total Forming Limped Pot VPIP"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsLimpers; }
        }
        public override string NumericalSortKey1
        {
            get { return "VPIP"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Tot Limped VPIP"; }
        }
        public override string MouseOverText
        {
            get
            {
                // The first number appended is the qualifying-hand total (_vpip) and the second is
                // the VPIP hits, so a reader sees the denominator before the numerator.
                return "Percentage of times called raise preceded by a limp with max 1 opponent.\r\nVoluntarily Put In Pot raw value (count) " + _vpip + "  count " + _VPIPcount;
            }
        }
        public override object Value
        {
            // Multiplying by 1.0M makes this a decimal division. Plain int division would truncate
            // every result below 1 to 0.
            get { return _vpip > 0 ? (_VPIPcount * 1.0M) / _vpip : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _vpip; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // The new instance starts with zero counters, and none of this instance's counts are
            // carried over.
            return new StatTOTLVPIP();
        }
    }

    /// <summary>
    /// Rate at which a player who called preflop and then faced a squeeze continued with a raise,
    /// judged by the action string beginning with "CR".
    /// </summary>
    public class StatTOTReraiseSqueezeAsCaller : StatBase
    {
        /// <summary>
        /// Denominator: squeeze spots faced as a caller that pass both exclusions.
        /// </summary>
        private int _faciSqueezeAsCaller;
        /// <summary>
        /// Numerator: the subset whose preflop action string starts with "CR".
        /// </summary>
        private int _faciSqueezeAsCallerCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where the player did not face a squeeze as a caller touch neither counter.
            if(!playerhand.FacingSqueezeAsCaller)
                return;
            // && binds tighter than ||, so the hand is skipped either when stacks rule out a 4-bet
            // or when the player was all in preflop with the action string "C".
            if(playerhand.No4BetPossibleDueToStackSizes || playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "C" //all in with (hero or villain)
                )
                return;
            // The denominator counts every qualifying squeeze spot before the action pattern is
            // checked. Only hands whose preflop actions start with "CR" reach the numerator.
            Interlocked.Increment(ref _faciSqueezeAsCaller);
            if (!playerhand.PreFlopActionsString.StartsWith("CR")) // restricted to a call, then the re-raise of the squeeze
                return;
            // For example, "CR" or "CRC" reach this line, while "CC" or "CF" stay only in the
            // denominator.
            Interlocked.Increment(ref _faciSqueezeAsCallerCount);
        }
        
        public override string Header
        {
            get { return "TOT_SQZ_CLD"; }
        }
        public override string SearchTerms
        {
            get { return "SqueezeDefense"; }
        }
        public override string UserStatname
        {
            get { return "Total Squeeze defense as caller"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            get { return "AB"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Tot_Squeeze defense as caller"; }
        }
        public override string MouseOverText
        {
            get
            {
                return
                    "Percentage of time you reraise all in when you face a squeeze as a caller. Makes sense at NL20 because people can reopen their range.\r\nSqueeze raw value (count) " + _faciSqueezeAsCaller + "  count " + _faciSqueezeAsCallerCount;
            }
        }
        public override object Value
        {
            // For example, 10 qualifying spots with 3 matching "CR" give 0.3. decimal.MinValue
            // marks the absence of any spot, so callers can tell it apart from a real 0%.
            get { return _faciSqueezeAsCaller > 0 ? (_faciSqueezeAsCallerCount*1.0M)/_faciSqueezeAsCaller : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed as an int, unlike Value, which is a decimal.
            get { return _faciSqueezeAsCaller; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            return new StatTOTReraiseSqueezeAsCaller();
        }
    }

    /// <summary>
    /// Mirror of the caller variant for a player who raised first and then faced a squeeze. It uses
    /// "R" as the all-in exclusion and "RR" as the matching prefix.
    /// </summary>
    public class StatTOTReraiseSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Denominator: squeeze spots faced as a raiser that pass both exclusions.
        /// </summary>
        private int _faciSqueezeAsRaiser;
        /// <summary>
        /// Numerator: the subset whose preflop action string starts with "RR".
        /// </summary>
        private int _faciSqueezeAsRaiserCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands where the player did not face a squeeze as a raiser return before any counter
            // changes.
            if (!playerhand.FacingSqueezeAsRaiser)
                return;
            // The caller variant's exclusion for the all-in raise "R", with the operands of ||
            // swapped; precedence makes the all-in test a single && pair.
            if (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "R" //all in with (hero or villain)
                || playerhand.No4BetPossibleDueToStackSizes)
                return;
            // Counted before the "RR" prefix test, so non-matching lines still count toward the
            // denominator.
            Interlocked.Increment(ref _faciSqueezeAsRaiser);
            // For example, "RR" or "RRC" go on to the numerator, while "RC" or "RF" count only in
            // the denominator.
            if (!playerhand.PreFlopActionsString.StartsWith("RR"))
                return;
            Interlocked.Increment(ref _faciSqueezeAsRaiserCount);
        }

        public override string Header
        {
            get { return "TOT_SQZ_RSD"; }
        }
        public override string SearchTerms
        {
            get { return "SqueezeDefense"; }
        }
        public override string UserStatname
        {
            get { return "Total Squeeze defense as raiser"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            get { return "AC"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Tot_Squeeze Defense as raiser"; }
        }
        public override string MouseOverText
        {
            get
            {
                return
                    "Percentage of times you 4 bet all in when you face a squeeze as an raiser. Makes sense at NL20 because people can reopen their range.\r\nSqueeze raw value (count) " + _faciSqueezeAsRaiser + "  count " + _faciSqueezeAsRaiserCount;
            }
        }
        public override object Value
        {
            // For example, 4 qualifying spots with 1 "RR" line give 0.25. decimal.MinValue means
            // no spot was seen.
            get { return _faciSqueezeAsRaiser > 0 ? (_faciSqueezeAsRaiserCount*1.0M)/_faciSqueezeAsRaiser : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return _faciSqueezeAsRaiser; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            return new StatTOTReraiseSqueezeAsRaiser();
        }
    }

    /// <summary>
    /// Turn aggression factor: bets plus raises divided by calls, counted over every individual
    /// turn action letter rather than once per hand.
    /// </summary>
    public class StatTurnAgg : StatBase
    {
        /// <summary>
        /// These count actions, not hands, so a turn string "BC" adds one bet and one call.
        /// </summary>
        private int _turnBet;
        private int _turnRaise;
        private int _turnCall;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that did not reach the turn, or that have an empty turn action string, add
            // nothing. Because of short-circuiting, Length is read only when SawTurn is true.
            if (!playerhand.SawTurn || playerhand.TurnActionsString.Length <= 0)
                return;
            var hero = playerhand.TurnActionsString;
            // Every character is scanned, so repeated actions within one hand each count. Letters
            // other than R, C and B are ignored.
            for (var i = 0; i < hero.Length; i++)
            {
                switch (hero[i])
                {
                    case 'R':
                        Interlocked.Increment(ref _turnRaise);
                        break;
                    case 'C':
                        Interlocked.Increment(ref _turnCall);
                        break;
                    case 'B':
                        Interlocked.Increment(ref _turnBet);
                        break;
                }
            }
        }

        public override string Header
        {
            get { return "TOT_TURN_AGG"; }
        }
        public override string SearchTerms
        {
            get { return "Aggression"; }
        }
        public override string UserStatname
        {
            get { return "Total Turn Aggression"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Aggression; }
        }
        public override string NumericalSortKey1
        {
            get { return "BH"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Total Turn Aggression"; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    "Turn Aggression factor raw values.\r\nBets: " + _turnBet + "  Raises: " + _turnRaise + "  Calls: " + _turnCall;
            }
        }

        public override object Value
        {
            get
            {
                // Because the factor is 1.0 and not 1.0M, this branch returns a boxed double. For
                // example, 3 bets, 1 raise and 2 calls give 2.0.
                if(_turnCall != 0)
                    return (_turnBet + _turnRaise)*1.0/_turnCall;
                // With no calls the ratio is unbounded, so a boxed int is returned instead. For
                // example, 2 bets and 1 raise give 6.
                if (_turnBet + _turnRaise > 0)
                    return (_turnBet + _turnRaise) * 2; // no turn call indicates infinite aggr.. use 2 x aggressions as TAF
                // With no actions counted at all, the result is int 0 rather than the
                // decimal.MinValue used by the percentage stats.
                return 0;
            }
        }

        public override object Denominator
        {
            // Only calls are reported here, so the denominator is 0 even when bets or raises
            // exist.
            get{ return _turnCall;}
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get
            {
                // Unlike the other stats in this file, the value is a factor that can exceed 1,
                // not a fraction.
                return StatDataTypes.Decimal;
            }
        }

        public override object Clone()
        {
            return new StatTurnAgg();
        }
    }

    /// <summary>
    /// Share of turn decisions in which the player bet, out of the hands flagged as either a turn
    /// bet or a turn check.
    /// </summary>
    public class StatTurnBet : StatBase
    {
        private int _turnBet;
        private int _turnChk;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // BetTurn is tested first, so a hand carrying both flags counts only as a bet. Hands
            // with neither flag count nowhere.
            if (playerhand.BetTurn)
                Interlocked.Increment(ref _turnBet);
            else if (playerhand.CheckTurn)
                Interlocked.Increment(ref _turnChk);
        }

        public override string Header
        {
            get { return "TURN_CBET"; }
        }
        public override string SearchTerms
        {
            get { return "CBetting"; }
        }
        public override string UserStatname
        {
            get { return "Turn Cbetting"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }
        public override string NumericalSortKey1
        {
            get { return "BI"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Turn Cbetting"; }
        }
        public override string MouseOverText
        {
            get
            {
                // The first number is the bet count and the second is the check count, not the
                // total.
                return 
                    "Percentage of turn that is betted.\r\nTurn bet raw value (count) " + _turnBet + "  count " + _turnChk;
            }
        }
        public override object Value
        {
            get {
                // For example, 3 bets and 7 checks give 0.3. With no bets or checks the sentinel
                // is returned instead of dividing by zero.
                if (_turnBet + _turnChk > 0)
                    return (_turnBet*1.0M) / (_turnBet + _turnChk);
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get {
                return _turnBet + _turnChk;
            }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            return new StatTurnBet();
        }
    }

    /// <summary>
    /// Rate at which the player bets the turn after the opponent passed on a continuation bet,
    /// limited to hands where FirstThreeBetPositionType is 0.
    /// </summary>
    public class StatTurnBetAfterMissedCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Denominator: hands matching either position branch below.
        /// </summary>
        private int _flopChkCBet;
        /// <summary>
        /// Numerator: those of them where BetTurn is true.
        /// </summary>
        private int _turnBetAfterMissedFlopCBetByOpponent;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The two branches test different flags but apply the same increments. Because of
            // else-if, a hand that satisfies both flags is still counted once.
            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition && playerhand.FirstThreeBetPositionType == 0)
            {
                Interlocked.Increment(ref _flopChkCBet);
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref _turnBetAfterMissedFlopCBetByOpponent);
            }
            else if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition && playerhand.FirstThreeBetPositionType == 0)
            {
                Interlocked.Increment(ref _flopChkCBet);
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref _turnBetAfterMissedFlopCBetByOpponent);
            }
        }

        public override string Header
        {
            get { return "TBMCBR"; }
        }
        public override string SearchTerms
        {
            get { return "Response strategy"; }
        }
        public override string UserStatname
        {
            get { return "Turn Bet after missed Cbet Raised Pot"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsMissedCbet; }
        }
        public override string NumericalSortKey1
        {
            get { return "HY"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Turn Bet after missed Cbet Raised Pot"; }
        }
        public override string MouseOverText
        {
            get
            {
                // Unlike the other stats, this tooltip carries no raw counts.
                return "";
            }
        }

        public override object Value
        {
            get {
                // For example, 5 qualifying hands with 2 turn bets give 0.4. With no qualifying
                // hand the sentinel marks the stat as empty.
                if (_flopChkCBet > 0)
                    return (_turnBetAfterMissedFlopCBetByOpponent*1.0M) / (_flopChkCBet);
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get {
                return _flopChkCBet; 
            }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // The new instance's counters start at zero, so cloning resets the accumulated counts.
            return new StatTurnBetAfterMissedCBetRaisedPot();
        }
    }
}
