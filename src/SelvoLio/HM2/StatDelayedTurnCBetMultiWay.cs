/*
 * Measures how often this player bets the turn after checking the flop where a continuation bet
 * was possible, counting only hands with three or more players on the turn. ProcessPlayerHand
 * first decides whether the hand is an opportunity, then whether BetTurn was true, and raises the
 * matching counters atomically. Value and MouseOverText derive from the two counters, and the
 * other properties are fixed. Clone gives a stat with nothing counted.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBetMultiWay : StatBase
    {
        private int _Denominator;

        /// <summary>
        /// Only raised right after _Denominator in the same call, so made never exceeds
        /// opportunities.
        /// </summary>
        private int _Numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Multi-way means three or more players on the turn; two or fewer is rejected. The
            // flop action must be exactly "X", and the turn string empty, "X" or a turn bet.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade || !("X" == playerhand.FlopActionsString) || (!("" == playerhand.TurnActionsString) && !("X" == playerhand.TurnActionsString) && !playerhand.BetTurn) || 2 >= playerhand.NumberOfPlayersSawTurn)
            {
                return;
            }
            // Example: a NumberOfPlayersSawTurn of 2 was rejected above, while 3 reaches this
            // increment. Interlocked keeps the count exact under concurrent calls.
            Interlocked.Increment(ref _Denominator);
            // An empty or "X" turn string counts as an opportunity that was not taken.
            if (!playerhand.BetTurn)
            {
                return;
            }
            Interlocked.Increment(ref _Numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CB Turn Multi%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCPC,TCC,TC,COC,CO,PC,DC,LC"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Multi-Way Turn CBet%"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ZDB"; } }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Multi-Way Turn Cbet%"; }
        }

        /// <summary>
        /// Composed from the live counters on every read, such as "Opportunities 5, Made 2".
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Opportunities " + this._Denominator.ToString() + ", Made " + this._Numerator.ToString(); }
        }

        public override object Value
        {
            // Returns made over opportunities, 2 of 5 giving 0.4m, or decimal.MinValue when
            // nothing qualified.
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
            // The new stat begins at zero; counts are not carried across.
            return new StatDelayedTurnCBetMultiWay();
        }
    }
}
