/*
 * Tallies how often a player bets the turn out of position after a flop where a continuation bet
 * was possible but not made and no flop actions were recorded. ProcessPlayerHand checks each hand,
 * raises a hand counter, and raises a bet counter when BetTurn is true, both with Interlocked.
 * Value turns the counters into a fraction, while Denominator and MouseOverText expose the raw
 * numbers. The other properties return fixed leaderboard labels, keys and popup text. Clone
 * returns an instance that starts from zero.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    public class StatDelayedTurnCBetOOP : StatBase
    {
        /// <summary>
        /// Denominator: every hand that passed the out-of-position filter.
        /// </summary>
        private int _hands;
        /// <summary>
        /// Numerator: the subset of admitted hands with BetTurn set.
        /// </summary>
        private int _cbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The filter matches the in-position stat except that its last clause tests
            // OutOfPositionOnTurn. A hand with neither position flag set is counted by neither
            // stat. An admitted hand with turn string "X" counts as an opportunity without a bet.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade && playerhand.FlopActionsString == "" && ((playerhand.TurnActionsString == "X" || playerhand.TurnActionsString == "" || playerhand.BetTurn) && playerhand.OutOfPositionOnTurn))
            {
                // Raised first, so a checked turn lowers the ratio without adding a bet.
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
            // New instance with zeroed counters. Counts are not copied.
            return new StatDelayedTurnCBetOOP();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet OOP"; }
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
            get { return "CBetTurnOOP"; }
        }

        public override StatCategories Category
        {
            // Same ContinuationBet category as the other frequency stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            // The key mirrors the dotted number at the top of the popup text.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "01_07_08"; }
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
01.07.08

Displayed As
Delayed Turn CBet %

Description
This is the percentage of the time you cbet the turn after approaching with a raise on the flop, checking the flop back and being out of position post flop. By performing a delayed cbet out of position you attempt to exploit people's failure to react quickly enough and riskier behaviour of leaving it all to the river. This delayed cbet does commit you to put a second bet out on the river. The risk if anything is that people use this to tell you to go away by raising you. Showing high percentage delayed cbet stats implies you don't have a lot of hands to 3 bet.

Target Audience
This stat is primarily aimed at regulars.

Importance
Less effective than regular.

Playing Adjustments
Against Disasterous Opponents:
Have one of your good range which you will comfortably barrel so that you can deal with all cases. Against a disasterous opponent, expect them to fold imediately when you cbet, not to ask you what you're doing or wait long at all. Or to move away. Possibly ask them to bounce you. Expect small sizing because they can't attack you.

Against Greater Experienced Opponents:
You'll have to try and trap them with a delayed cbet and then have some strategy for the turn when they come back at you. Against a greater experienced opponent, expect some time to be taken in observing your two bet play. They will need to be crafty as they will have the goods or to eek out something more from you.

Against Lesser Experienced Opponents:
Expect fold and float.";
            }
        }

        public override string MouseOverText
        {
            // Builds text such as "Actions: 15\r\rPositive Actions: 6".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Actions: " + _hands + "\r\rPositive Actions: " + _cbets; }
        }

        public override object Value
        {
            // 6 bets over 15 hands gives 0.4. Returns Decimal.MinValue when no hand has qualified,
            // instead of dividing by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_hands > 0) ? (Decimal)_cbets * 1.0m / (Decimal)_hands : Decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed count of admitted hands, the divisor in Value.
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
