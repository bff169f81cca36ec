/*
 * Tallies how often a player bets the turn in position after a flop where a continuation bet was
 * possible but not made and no flop actions were recorded. ProcessPlayerHand receives one hand at
 * a time and raises two counters with Interlocked, so several threads can feed a single instance.
 * Value, Denominator and MouseOverText read those counters back as a ratio and as raw counts. The
 * remaining properties return fixed labels, keys and help text that place the stat on the
 * leaderboard and in its popup. Clone yields a blank instance, not a copy of the counts.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    public class StatDelayedTurnCBetIP : StatBase
    {
        /// <summary>
        /// Denominator: every hand that passed the filter, whether the turn was bet or not.
        /// </summary>
        private int _hands;
        /// <summary>
        /// Numerator: the admitted hands in which BetTurn was true. It is raised only after _hands,
        /// so it never exceeds _hands.
        /// </summary>
        private int _cbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand counts only when the player saw the turn, could have made a flop continuation
            // bet and did not, has no recorded flop actions, and checked or bet the turn or has no
            // turn actions. Each clause narrows the denominator, so removing one changes every
            // ratio already shown for this stat.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade && playerhand.FlopActionsString == "" && ((playerhand.TurnActionsString == "X" || playerhand.TurnActionsString == "" || playerhand.BetTurn) && playerhand.InPositionOnTurn))
            {
                // The denominator is raised first, so a hand that bets the turn adds one to both
                // counters, and a checked turn adds one only here.
                Interlocked.Increment(ref _hands); //threadsafe

                // BetTurn alone decides the numerator. A hand admitted through the "X" or ""
                // clauses adds to _cbets only if BetTurn is also true.
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref _cbets); //threadsafe
            }
        }

        #region Leaderboard
        /// <summary>
        /// Returns a new instance whose counters start at zero. This instance's tallies are not
        /// carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatDelayedTurnCBetIP();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet IP"; }
        }

        public override string SearchTerms
        {
            // Comma-separated tags. The same list is returned by each of the six delayed turn cbet
            // stats here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet.TB,CBet2,CBet.Single,CBet.TL,CBet.TR,CBet.TU,CBet.TW,CBet.MC,CBet.SC,CBet.TRR,Bluffing.Turn.CBet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBetTurnIP"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        /// <summary>
        /// The underscore-separated key mirrors the dotted number at the top of the popup text.
        /// </summary>
        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "01_07_09"; }
        }
        #endregion

        #region PopUp
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Verbatim literal, so the line breaks inside the quotes are part of the returned
                // text.
                return
@"Leak# (read this first)
01.07.09

Displayed As
Delayed Turn CBet %

Description
This is the percentage of the time you cbet the turn after approaching with a raise on the flop, checking the flop back and then being in position post flop. By performing a delayed cbet in position you attempt to exploit people's failure to react quickly enough and riskier behaviour of leaving it all to the river. This delayed cbet does commit you to put a second bet out on the river.

Target Audience
This stat is primarily aimed at regulars.

Importance
Less effective than regular.

Playing Adjustments
Against Disasterous Opponents:
Have one of your good range which you will comfortably barrel so that you can deal with all cases. Against a disasterous opponent, expect them to fold imediately when you cbet, not to ask you what you're doing or wait long at all. Or to move away. Possibly ask them if they back down. You should have longer betting histories to be able to observe this to ye olde shoving range.

Against Greater Experienced Opponents:
You'll have to try and trap them with a delayed cbet and then have some strategy for the turn when they come back at you. Against a greater experienced opponent, expect some time to be taken in observing your two bet play. They will need to be crafty as they will have the goods to barrel.

Against Lesser Experienced Opponents:
Look out for floats and expect timings to be longer.";
            }
        }

        public override string MouseOverText
        {
            // Builds text such as "Actions: 12\r\rPositive Actions: 3". The two carriage returns
            // separate the counts.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Actions: " + _hands + "\r\rPositive Actions: " + _cbets; }
        }

        public override object Value
        {
            // A fraction, not a scaled percentage: 3 bets over 12 hands gives 0.25. With no hands
            // it returns Decimal.MinValue instead of dividing by zero, a value no real ratio can
            // take.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_hands > 0) ? (Decimal)_cbets * 1.0m / (Decimal)_hands : Decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed int of admitted hands, the same number Value divides by.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _hands; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            // Declared a percentage, while Value holds a fraction such as 0.25.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        #endregion
    }
}
