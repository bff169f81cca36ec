/*
 * Tracks how often the player bets the turn after a flop where a continuation bet was possible but
 * not made and no flop actions were recorded, limited to turns seen by more than two players.
 * ProcessPlayerHand checks each hand and raises a hand counter, plus a bet counter when BetTurn is
 * true, both with Interlocked. Value divides the two counters, while Denominator and MouseOverText
 * expose the raw counts. The other properties return fixed leaderboard labels, keys and popup
 * text. Its filter differs from the IP and OOP variants only in its last clause.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    public class StatDelayedTurnCBetMultiWay : StatBase
    {
        /// <summary>
        /// Denominator: every hand that passed the multiway filter.
        /// </summary>
        private int _hands;
        /// <summary>
        /// Numerator: admitted hands with BetTurn set. It never exceeds _hands.
        /// </summary>
        private int _cbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The turn must show "X", "" or a turn bet, and NumberOfPlayersSawTurn must exceed 2.
            // A three-way turn (3 > 2) qualifies, but a heads-up turn (2) does not. Position is
            // not tested, so a multiway hand can also be counted by the IP or OOP stat.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade && playerhand.FlopActionsString == "" && ((playerhand.TurnActionsString == "X" || playerhand.TurnActionsString == "" || playerhand.BetTurn) && playerhand.NumberOfPlayersSawTurn > 2))
            {
                // Raised before the bet check, so a checked turn still enters the denominator.
                Interlocked.Increment(ref _hands); //threadsafe

                // Only BetTurn adds to the numerator.
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref _cbets); //threadsafe
            }
        }

        #region Leaderboard
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with zeroed counters. This instance's counts are not copied.
            return new StatDelayedTurnCBetMultiWay();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet Multi Way"; }
        }

        public override string SearchTerms
        {
            // Same tag list as the other delayed turn cbet stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet.TB,CBet2,CBet.Single,CBet.TL,CBet.TR,CBet.TU,CBet.TW,CBet.MC,CBet.SC,CBet.TRR,Bluffing.Turn.CBet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBetTurnMultiway"; }
        }

        public override StatCategories Category
        {
            // Same ContinuationBet category as the IP and OOP frequency stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            // The key mirrors the dotted number at the top of the popup text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "01_07_01"; }
        }
        #endregion

        #region PopUp
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Verbatim literal, so its line breaks are part of the returned text.
                return
@"Leak# (read this first)
01.07.01

Displayed As
Delayed Turn CBet %

Description
This is the percentage of the time you cbet the turn after approaching with a raise on the flop, checking the flop back and being multiway coming to the turn. By performing a delayed cbet in a multiway pot you attempt to get ahead of the game on your opponent's continued resolve to possibly eek out a win over your cbet. It makes it harder to read what you are up to if you cbet delayed but running after you all the way through multiple streets is a difficult task for your opponent.

Target Audience
This stat is primarily aimed at regulars.

Importance
Less effective than regular.

Playing Adjustments
Against Disasterous Opponents:
Have one of your good range which you will comfortably barrel so that you can deal with all cases. Against a disasterous opponent who likes calling down, expect them to call more highly to show down than regular. Expect them to err on the side of calling.

Against Greater Experienced Opponents:
You'll have to try and trap them with a delayed cbet and then have some strategy for the river when they come back at you. Expect them to forecast across more streets and with greater ranges.

Against Lesser Experienced Opponents:
A cbet here will commit to the second bet on the river.";
            }
        }

        public override string MouseOverText
        {
            // Builds text such as "Actions: 20\r\rPositive Actions: 7".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Actions: " + _hands + "\r\rPositive Actions: " + _cbets; }
        }

        public override object Value
        {
            // 7 bets over 20 hands gives 0.35. Returns Decimal.MinValue before any hand qualifies,
            // which avoids a division by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_hands > 0) ? (Decimal)_cbets * 1.0m / (Decimal)_hands : Decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed count of admitted hands, matching the divisor in Value.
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
            // Declared a percentage, while Value holds a fraction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        #endregion
    }
}
