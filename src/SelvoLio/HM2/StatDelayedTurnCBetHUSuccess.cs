/*
 * Measures how often the hand ended before the river, for hands where this player checked the flop
 * with a continuation bet available and then bet the turn heads-up. ProcessPlayerHand counts each
 * such hand as an opportunity and, when SawRiver is false, as a success, using atomic increments.
 * Value divides successes by opportunities. The remaining properties are fixed labels, and Clone
 * gives a fresh zeroed stat.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBetHUSuccess : StatBase
    {
        private int _Denominator;

        /// <summary>
        /// Incremented only in a call that has already incremented _Denominator, so successes never
        /// exceed opportunities.
        /// </summary>
        private int _Numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Unlike the frequency stat, the turn action string must be exactly "B"; a turn check is
            // excluded. Exactly two players must have seen the turn.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade || !("X" == playerhand.FlopActionsString) || !("B" == playerhand.TurnActionsString) || 2 != playerhand.NumberOfPlayersSawTurn)
            {
                return;
            }
            // Interlocked lets concurrent calls on one shared instance add to the count without
            // losing updates.
            Interlocked.Increment(ref _Denominator);
            // The guard has already required a turn bet "B", so only SawRiver matters here;
            // the hand counts as a success only when play stopped before the river.
            if (playerhand.SawRiver || !("B" == playerhand.TurnActionsString))
            {
                return;
            }
            Interlocked.Increment(ref _Numerator);
        }

        /// <summary>
        /// Shares this header text with the heads-up frequency stat; UserStatname and
        /// HeaderMouseOverText tell them apart.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CB Turn HU%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCPC,TCC,TC,COC,CO,PC,DC,LC"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Heads-Up Turn CBet Success"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ZD$_"; } }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Heads-Up Turn Cbet Success"; }
        }

        /// <summary>
        /// Returns an empty string rather than the opportunity and made counts shown by the
        /// frequency stats.
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            // Example: 2 hands ending before the river out of 5 give 0.4m. Zero opportunities give
            // decimal.MinValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_Denominator > 0 ? ((decimal)_Numerator * 1.0m / _Denominator) : decimal.MinValue); }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Denominator; }
        }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with both counters at zero; counts are not copied.
            return new StatDelayedTurnCBetHUSuccess();
        }
    }
}
