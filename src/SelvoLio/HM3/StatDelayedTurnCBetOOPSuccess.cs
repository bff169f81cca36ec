/*
 * Measures how often an out-of-position delayed turn bet ends the hand before the player sees the
 * river. ProcessPlayerHand applies the out-of-position filter to each hand, adds every match to
 * _hands, and adds it to _cbets as well when SawRiver is false, using Interlocked for both. Value
 * divides the two counters. MouseOverText returns an empty string. The remaining members return
 * fixed labels, keys and popup text.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    /// <summary>
    /// OOP success counterpart: counts out-of-position hands with a turn actions string of exactly
    /// "B" and scores those that end before the river.
    /// </summary>
    public class StatDelayedTurnCBetOOPSuccess : StatBase
    {
        /// <summary>
        /// Admitted hands in which the player did not see the river.
        /// </summary>
        private int _cbets;
        /// <summary>
        /// Every admitted hand. It is the divisor in Value.
        /// </summary>
        private int _hands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Differs from the in-position success filter only in testing OutOfPositionOnTurn.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade && playerhand.FlopActionsString == "" && playerhand.TurnActionsString == "B" && playerhand.OutOfPositionOnTurn)
            {
                // Raised before the river test, so a bet followed by a river still counts as an
                // attempt.
                Interlocked.Increment(ref _hands); //threadsafe

                // Example: 6 admitted hands, 3 of them ending before the river, gives 0.5.
                if (!playerhand.SawRiver)
                {
                    // Always true at this point because the outer filter requires "B".
                    if (playerhand.TurnActionsString == "B")
                        Interlocked.Increment(ref _cbets);
                }
                
            }
        }

        #region Leaderboard
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with both counters at zero.
            return new StatDelayedTurnCBetOOPSuccess();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet OOP Success"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet.TB,CBet2,CBet.Single,CBet.TL,CBet.TR,CBet.TU,CBet.TW,CBet.MC,CBet.SC,CBet.TRR,Bluffing.Turn.CBet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBetTurnOOPSucc"; }
        }

        public override StatCategories Category
        {
            // Filed under CBetSuccess, unlike the OOP frequency stat.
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
                // Verbatim tooltip text that refers to another stat by number only.
                return
@"Leak# (read this first)
01.20.08

Displayed As
Delayed Turn CBet Success %

Description
You attempted Stat #1.20.07 and your opponent folded his hand to your delayed turn cbet. An effective strategy in itself but perilous as a 3 betting guide.

Target Audience
This stat is primarily aimed at regulars.

Importance
Less effective than regular.

Playing Adjustments
Against Disasterous Opponents:
Expect opponents to fold to any cbet not showing strength and allow one card to hit potentially to fold on that card if the cbet makes a difference.

Against Greater Experienced Opponents:
Expect opponents to fold to any cbet not showing strength. Expect opponents therefore to look stronger beyond success should they remain in the pot.

Against Lesser Experienced Opponents:
You should find you're operating on thin air here. The opponent is not seen as a formidable player post 01.20.07.";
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
            // Fraction such as 0.5, or Decimal.MinValue when no hand has been admitted.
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
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        #endregion
    }
}
