/*
 * Measures how often this player bets the turn after checking the flop with a continuation bet
 * available, counted only when exactly two players saw the turn. Each call to ProcessPlayerHand
 * first decides whether the hand is an opportunity, then whether the bet was made, and raises the
 * matching counters atomically. Value and MouseOverText read those counters, and Clone starts a
 * new stat at zero.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBetHU : StatBase
    {
        private int _Denominator;

        /// <summary>
        /// Counts qualifying hands where BetTurn was true; it is incremented only after
        /// _Denominator, so it cannot run ahead of it.
        /// </summary>
        private int _Numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // An opportunity requires exactly two players on the turn, a flop action of exactly
            // "X", and a turn string that is empty, exactly "X" or a turn bet. Any other turn action
            // leaves the hand out of both counts.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade || !("X" == playerhand.FlopActionsString) || (!("" == playerhand.TurnActionsString) && !("X" == playerhand.TurnActionsString) && !playerhand.BetTurn) || 2 != playerhand.NumberOfPlayersSawTurn)
            {
                return;
            }
            Interlocked.Increment(ref _Denominator);
            // A hand whose turn string is empty or exactly "X" passed the guard but adds only to
            // opportunities. Example: three qualifying hands with one turn bet leave the counters
            // at 1 and 3, so Value gives about 0.333m.
            if (!playerhand.BetTurn)
            {
                return;
            }
            Interlocked.Increment(ref _Numerator);
        }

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
            get { return "Delayed Heads-Up Turn CBet Percentage"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ZD"; } }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Heads-Up Turn Cbet%"; }
        }

        /// <summary>
        /// Built from the live counters on each read, for instance "Opportunities 3, Made 1".
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Opportunities " + this._Denominator.ToString() + ", Made " + this._Numerator.ToString(); }
        }

        public override object Value
        {
            // With no opportunities the result is decimal.MinValue, not a division by zero.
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
            // Returns an empty stat; the counts gathered by this instance are not carried over.
            return new StatDelayedTurnCBetHU();
        }
    }
}
