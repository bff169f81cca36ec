/*
 * Measures how often a turn bet made in position, after this player checked the flop with a
 * continuation bet available, ends the hand before the river. ProcessPlayerHand treats each such
 * hand as an opportunity and counts it as a success when SawRiver is false, raising both counters
 * with atomic increments. Value turns the counters into a fraction. The other properties are fixed
 * labels and settings, and Clone returns a fresh zeroed stat.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBetIPSuccess : StatBase
    {
        private int _Denominator;

        /// <summary>
        /// Raised only in a call that has already raised _Denominator, so it can never be larger.
        /// </summary>
        private int _Numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The turn string must be exactly "B", which is stricter than the in-position
            // frequency stat. This player must be in position on the turn.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade || !("X" == playerhand.FlopActionsString) || !("B" == playerhand.TurnActionsString) || !playerhand.InPositionOnTurn)
            {
                return;
            }
            // Interlocked keeps this count exact when one instance receives hands from several
            // threads.
            Interlocked.Increment(ref _Denominator);
            // The guard already required a turn bet "B", so only SawRiver decides; not
            // seeing the river counts as taking the pot.
            if (playerhand.SawRiver || !("B" == playerhand.TurnActionsString))
            {
                return;
            }
            Interlocked.Increment(ref _Numerator);
        }

        /// <summary>
        /// Same header text as the in-position frequency stat; the two differ in UserStatname and
        /// Category.
        /// </summary>
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CB Turn IP%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCPC,TCC,TC,COC,CO,PC,DC,LC"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn CBet IP Success"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ZD1$_"; } }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn Cbet IP Success"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            // Example: 3 hands ending before the river out of 6 give 0.5m; with none counted the
            // result is decimal.MinValue.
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
            // Returns a new stat at zero rather than a copy of these counts.
            return new StatDelayedTurnCBetIPSuccess();
        }
    }
}
