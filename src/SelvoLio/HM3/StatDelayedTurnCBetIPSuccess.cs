/*
 * Measures how often an in-position delayed turn bet ends the hand before the player sees the
 * river. ProcessPlayerHand admits each qualifying hand into _hands, and into _cbets as well when
 * SawRiver is false. Both counters are raised with Interlocked and read back by Value and
 * Denominator. Unlike the frequency stat, MouseOverText returns an empty string, so hovering shows
 * no raw counts. The other members return fixed labels, keys and popup text.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Success counterpart for the in-position spot. A hand counts only when the turn actions are
    /// exactly "B"; an empty turn action string is not admitted here, unlike in the frequency stat.
    /// </summary>
    public class StatDelayedTurnCBetIPSuccess : StatBase
    {
        /// <summary>
        /// Successes: admitted hands in which the player did not see the river.
        /// </summary>
        private int _cbets;
        /// <summary>
        /// Every admitted hand, successful or not. It is the divisor in Value.
        /// </summary>
        private int _hands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Same filter as the frequency stat except that the turn actions must be exactly "B"
            // and InPositionOnTurn must hold.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade && playerhand.FlopActionsString == "" && playerhand.TurnActionsString == "B" && playerhand.InPositionOnTurn)
            {
                // Counted before the river test, so a bet that is followed by a river still lowers
                // the ratio.
                Interlocked.Increment(ref _hands); //threadsafe

                // Not seeing the river is the whole success test. Example: 8 admitted hands, 5 of
                // them without the river, gives 5/8 = 0.625.
                if (!playerhand.SawRiver)
                {
                    // The outer filter already requires "B", so this test holds for every hand
                    // that reaches it.
                    if (playerhand.TurnActionsString == "B")
                        Interlocked.Increment(ref _cbets);
                }
                
            }
        }

        #region Leaderboard
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with zeroed counters. Counts are not copied.
            return new StatDelayedTurnCBetIPSuccess();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet IP Success "; }
        }

        public override string SearchTerms
        {
            // Same tag list as the frequency stat and the other delayed turn cbet stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet.TB,CBet2,CBet.Single,CBet.TL,CBet.TR,CBet.TU,CBet.TW,CBet.MC,CBet.SC,CBet.TRR,Bluffing.Turn.CBet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBetTurnIPSucc"; }
        }

        public override StatCategories Category
        {
            // Filed under CBetSuccess, whereas the frequency stat uses ContinuationBet.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "01_20_08"; }
        }
        #endregion

        #region PopUp
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Verbatim tooltip text that refers to another stat only by its number.
                return
@"Leak# (read this first)
01.20.08

Displayed As
Delayed Turn CBet Success %

Description
You attempted Stat #1.20.07 and your opponent folded his hand to your turn cbet. An effective strategy in itself but perilous as a 3 betting guide.

Target Audience
This stat is primarily aimed at regulars.

Importance
Less effective than regular.

Playing Adjustments
Against Disasterous Opponents:
Assume 100% fold success.

Against Greater Experienced Opponents:
Success seems to be lesser than regular cbetting.

Against Lesser Experienced Opponents:
For a lesser experienced opponent this is a time when they will know they are beat and if you decide to barrel, will elect to some extent to checkback turn. You will also come across raises from here more, giving you an easy way out.";
            }
        }

        public override string MouseOverText
        {
            // Empty, so the counts are exposed only through Value and Denominator.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            // Success rate as a fraction: 5 of 8 gives 0.625. Returns Decimal.MinValue when no
            // hand has been admitted.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_hands > 0) ? (Decimal)_cbets * 1.0m / (Decimal)_hands : Decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed count of admitted hands, the divisor used in Value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _hands; }
        }

        public override StatAggregators Aggregator
        {
            // Same aggregator as the frequency stat.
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
