/*
 * Per-player poker statistics, each an accumulator class derived from StatBase. ProcessPlayerHand
 * is called once per HM3PlayerHand. It filters the hand to decide whether it counts as an
 * opportunity, then bumps the class's private counters with Interlocked. The remaining overrides
 * report those counters: Value gives the result, Denominator the sample size, Aggregator how
 * results are combined, and the text properties what the user sees. Ratio stats return a fraction
 * between 0 and 1, or decimal.MinValue before any opportunity is seen. Clone produces a fresh,
 * empty accumulator of the same type.
 */
using System;
using System.CodeDom.Compiler;
using LeakBusterCommon;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Steal percentage: how often a player in the cutoff, button or small blind raises first when
    /// everyone before them has folded.
    /// </summary>
    public class StatStealPct : StatBase
    {
        /// <summary>
        /// _attempts counts hands that pass both filters in ProcessPlayerHand, and _successes
        /// counts the subset of those with a preflop raise, so _successes never exceeds _attempts.
        /// </summary>
        int _attempts;
        int _successes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only unopened pots are steal chances, so a hand with any earlier voluntary action
            // ahead of the player leaves both counters untouched.
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            // Any position other than these three returns here, so hands in the big blind or
            // earlier seats never reach the counters.
            if (    playerhand.Position != PositionType.Cutoff 
                 && playerhand.Position != PositionType.Button 
                 && playerhand.Position != PositionType.SmallBlind) return;

            // Interlocked keeps the increment atomic, so concurrent calls on one instance cannot
            // lose a count.
            Interlocked.Increment(ref _attempts);

            // For example, 40 qualifying hands with 14 preflop raises give Value = 14 / 40 =
            // 0.35M.
            if (playerhand.DidPfr) Interlocked.Increment(ref _successes);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Steal %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "PositionType.Button PositionType.Cutoff PositionType.SmallBlind DidPfr DidBet"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of hands steal raised PF when folded to you on CO, BTN, and SB"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.Steal; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "PositionType.Button PositionType.Cutoff PositionType.SmallBlind"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "S"; } }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Player stole " + _successes + " out of " + _attempts; } }

        /// <summary>
        /// The ratio stays a fraction, not a percentage. With zero attempts the guard returns
        /// decimal.MinValue instead of dividing, which keeps an empty stat apart from a real 0.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return (_attempts > 0 ? (decimal)_successes * 1.0M / _attempts : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _attempts; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The returned instance starts with both counters at zero, so none of this instance's
            // counts carry over.
            return new StatStealPct();
        }
    }

    /// <summary>
    /// Three-bet percentage: the share of hands with a three-bet opportunity in which the player
    /// three-bet.
    /// </summary>
    public class StatThreeBet : StatBase
    {
        int _attempts;
        int _successes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // CouldThreeBet alone decides whether a hand is an opportunity, and hands without one
          // affect neither counter.
          if (!playerhand.CouldThreeBet) return;

          Interlocked.Increment(ref _attempts);

          // For example, 50 opportunities with 6 three-bets give Value = 6 / 50 = 0.12M.
          if (playerhand.DidThreeBet) Interlocked.Increment(ref _successes);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "3Bet"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "DidRaise PreflopActionFacingPlayer"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Percentage of hands 3Bet given the opportunity to 3Bet"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.ThreeBet; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "DidRaise PreflopActionFacingPlayer"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "3B"; } }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Player 3Bet " + _successes + " out of " + _attempts; } }

        /// <summary>
        /// The zero-attempts guard returns decimal.MinValue, as in the other ratio stats here, so
        /// an unused stat never divides by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return ( _attempts > 0 ? (decimal)_successes * 1.0M / _attempts : decimal.MinValue ); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _attempts; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A new, empty accumulator; existing counts are not copied.
            return new StatThreeBet();
        }
    }

    /// <summary>
    /// A raw hand count with no filter and no ratio.
    /// </summary>
    public class StatTotalHands : StatBase
    {
        int _totalHands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every call is counted, including hands that the filtered stats in this file skip.
            Interlocked.Increment(ref _totalHands);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Total Hands"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Total number of hands dealt to player"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.General; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TH"; } }
        
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }

        /// <summary>
        /// Value is a boxed int count rather than a decimal fraction. Denominator is null because
        /// there is nothing to divide by.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _totalHands; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        /// <summary>
        /// Sum suits an additive count, while every ratio stat in this file uses Average.
        /// </summary>
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Sum; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Count; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTotalHands();
        }
    }

    /// <summary>
    /// Turn aggression: the share of turn hands with recorded actions that include a bet or a
    /// raise.
    /// </summary>
    public class StatTurnAggPct : StatBase
    {
        /// <summary>
        /// _total counts turn hands with a non-empty action string, and _aggressiveActions counts
        /// those among them holding a bet or a raise.
        /// </summary>
        int _aggressiveActions;
        int _total;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is skipped if the player never saw the turn.
            if (!playerhand.SawTurn) return;
            // It is also skipped if the turn actions string is empty, so a hand with the turn seen
            // but no recorded action stays out of the denominator.
            if (playerhand.TurnActionsString.Length <= 0) return;

            // The denominator grows by one per hand, not per action, so several turn actions in
            // one hand still count once.
            Interlocked.Increment(ref _total);
            // A hand is counted at most once, even when its turn actions contain both a bet and a
            // raise.
            if (playerhand.TurnActionsString.Contains(Actions.Bet) || playerhand.TurnActionsString.Contains(Actions.Raise)) Interlocked.Increment(ref _aggressiveActions);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Turn Agg %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return Actions.Bet + " " + Actions.Raise; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Aggression percentage on turn"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.Aggression; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return Actions.Bet + " or " + Actions.Raise; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TA"; } }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "aggressed " + _aggressiveActions + " out of " + _total; } }

        /// <summary>
        /// For example, 20 counted turn hands with 8 containing a bet or a raise give Value = 8 /
        /// 20 = 0.4M.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return (_total > 0 ? (decimal)_aggressiveActions * 1.0M / _total : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _total; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnAggPct();
        }
    }

    /// <summary>
    /// Turn overbet rate: among hands where the player bet the turn, the share whose bet exceeded
    /// the threshold tested in ProcessPlayerHand.
    /// </summary>
    public class StatTurnBetSizeOverbet : StatBase
    {
        int _total;
        int _overbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only hands with a turn bet form the sample.
            if (!playerhand.BetTurn) return;

            // _total is incremented before the size test, so every turn bet enters the denominator
            // whether or not it turns out to be an overbet.
            Interlocked.Increment(ref _total);

            // A bet counts only when it is strictly above 1.05 times PotSizeAfterFlopInCents,
            // compared in double arithmetic. With a pot of 2000 cents the line is 2100: a bet of
            // 2100 returns here, and a bet of 2101 is counted.
            if (playerhand.TurnBetAmountInCents <= playerhand.PotSizeAfterFlopInCents * 1.05) return;

            Interlocked.Increment(ref _overbets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Turn OverBt %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return ActionInterpreter.BetStrings.B + " " + ActionInterpreter.RaiseStrings.R; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Overbetsize percentage on turn (more than flop x 115%)"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.BetSize; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ActionInterpreter.BetStrings.B + " or " + ActionInterpreter.RaiseStrings.R; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "O"; } }

        /// <summary>
        /// The hover text reports only the number of turn bets, not how many were overbets.
        /// </summary>
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Player bet " + _total; } }

        /// <summary>
        /// For example, 30 turn bets with 3 overbets give Value = 3 / 30 = 0.1M; with no turn bets
        /// it is decimal.MinValue.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _total > 0 ? (decimal)_overbets * 1.0M / _total : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _total; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnBetSizeOverbet();
        }
    }

    /// <summary>
    /// Turn continuation-bet rate: how often the player made the turn continuation bet when one was
    /// possible.
    /// </summary>
    public class StatTurnCBet : StatBase
    {
        int _tries;
        int _turnbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
          // The hand's own TurnContinuationBetPossible flag decides eligibility; ineligible hands
          // change neither counter.
          if (playerhand.TurnContinuationBetPossible == false) return;
          
          Interlocked.Increment(ref _tries);

          // TurnContinuationBetMade is checked only on eligible hands, so _turnbets stays no
          // greater than _tries.
          if (playerhand.TurnContinuationBetMade) Interlocked.Increment(ref _turnbets);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Tn CBet %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "b"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Continuation Bet percentage on turn when able"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.ContinuationBet; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return ActionInterpreter.BetStrings.B; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "TC"; } }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Player bet turn " + _turnbets + " out of " + _tries; } }

        /// <summary>
        /// For example, 25 chances with 15 turn continuation bets give Value = 15 / 25 = 0.6M.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _tries > 0 ? (decimal)_turnbets * 1.0M / _tries : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _tries; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatTurnCBet();
        }
    }

    /// <summary>
    /// VPIP: the share of playable hands in which the player voluntarily put money in the pot.
    /// </summary>
    public class StatVPIP : StatBase
    {
        int _hands;
        int _vpips;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that are not playable are dropped before either counter moves, so they do not
            // dilute the percentage.
            if (!playerhand.IsHandPlayable) return;

            // The hand enters the denominator before the DidVpip test, so every playable hand
            // counts whether or not money went in.
            Interlocked.Increment(ref _hands);
            if (!playerhand.DidVpip) return;

            Interlocked.Increment(ref _vpips);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "VPIP %"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return " V"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Player voluntarily put money in pot " + _vpips + " times out of " + _hands; } }

        /// <summary>
        /// For example, 100 playable hands with 23 voluntary entries give Value = 23 / 100 = 0.23M;
        /// with no playable hands it is decimal.MinValue.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return ( _hands > 0 ? (decimal)_vpips * 1.0M / _hands : decimal.MinValue ); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _hands; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.VPIP; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "DidVpip"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A new, empty accumulator; _hands and _vpips start at zero.
            return new StatVPIP();
        }
    }
}
