/*
 * Counts hands where more than two players saw the turn, a flop continuation bet was possible but
 * not made, no flop actions were recorded and the turn action string is exactly "X". Each such
 * hand raises _hands, and it also raises _cbets when the player did not see the river; both use
 * Interlocked. Value reports _cbets over _hands as a fraction. MouseOverText is empty. The
 * remaining properties return fixed labels, keys and popup text.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

using LeakBuster.Common;

namespace SelvoLio.HM3
{
    public class StatDelayedTurnCBetMultiwaySuccess : StatBase
    {
        /// <summary>
        /// Admitted hands in which SawRiver was false.
        /// </summary>
        private int _cbets;
        /// <summary>
        /// Every admitted hand. It is the divisor in Value.
        /// </summary>
        private int _hands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Unlike the multiway frequency stat, only the exact string "X" is admitted; "" and a
            // turn bet are not.
            if (playerhand.SawTurn && playerhand.FlopContinuationBetPossible && !playerhand.FlopContinuationBetMade && playerhand.FlopActionsString == "" && playerhand.TurnActionsString == "X" && playerhand.NumberOfPlayersSawTurn > 2)
            {
                // Raised before the river test, so every admitted hand counts toward the
                // denominator.
                Interlocked.Increment(ref _hands); //threadsafe

                // Example: 10 admitted hands, 4 of them without the river, gives 0.4.
                if (!playerhand.SawRiver)
                {
                    // Holds for every hand that reaches it, because the outer filter already
                    // requires "X".
                    if (playerhand.TurnActionsString == "X")
                        Interlocked.Increment(ref _cbets);
                }
                
            }
        }

        #region Leaderboard
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with both counters at zero.
            return new StatDelayedTurnCBetMultiwaySuccess();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet Multiway Success "; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet.TB,CBet2,CBet.Single,CBet.TL,CBet.TR,CBet.TU,CBet.TW,CBet.MC,CBet.SC,CBet.TRR,Bluffing.Turn.CBet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBetTurnMultiSucc"; }
        }

        public override StatCategories Category
        {
            // Filed under CBetSuccess, like the other success stats.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "01_20_01"; }
        }
        #endregion

        #region PopUp
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Verbatim literal. Its line breaks are returned as part of the text.
                return
@"Leak# (read this first)
01.20.09

Displayed As
Delayed Turn CBet Success %

Description
You attempted Stat #1.20.07 and your opponent folded his hand to your delayed turn cbet when he called on the flop. An effective strategy in itself but perilous as a 3 betting guide.

Target Audience
This stat is primarily aimed at regulars.

Importance
Less effective than regular.

Playing Adjustments
Against Disasterous Opponents:
Expect opponents to fold to any cbet not showing strength and allow one card to hit potentially to fold on that card if the cbet makes a difference.

Against Greater Experienced Opponents:
Expect opponents to fold to any cbet. Expect opponents therefore to look stronger beyond success should they remain in the pot.

Against Lesser Experienced Opponents:
You should find you're operating on thin air here. The opponent is not seen as a formidable player post 01.20.07.";
            }
        }

        public override string MouseOverText
        {
            // Empty, so the counts are available only through Value and Denominator.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            // Fraction such as 0.4, or Decimal.MinValue when no hand has been admitted.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_hands > 0) ? (Decimal)_cbets * 1.0m / (Decimal)_hands : Decimal.MinValue; }
        }

        public override object Denominator
        {
            // Boxed count of admitted hands.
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
