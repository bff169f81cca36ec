/*
 * Measures how often this player, in position on the turn, bets it after checking the flop where a
 * continuation bet was possible. ProcessPlayerHand sorts each hand into no count, opportunity
 * only, or opportunity and bet, and bumps the counters atomically. Value and MouseOverText are
 * computed from those counters on each read, while the other properties are fixed. Clone returns a
 * new stat with nothing counted.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBetIP : StatBase
    {
        private int _Denominator;

        /// <summary>
        /// Counts qualifying in-position hands with a turn bet, and is only ever raised right after
        /// _Denominator.
        /// </summary>
        private int _Numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Position is judged on the turn, with no limit on player count. The flop action must
            // be exactly "X", and the turn string empty, "X" or a turn bet.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade || !("X" == playerhand.FlopActionsString) || (!("" == playerhand.TurnActionsString) && !("X" == playerhand.TurnActionsString) && !playerhand.BetTurn) || !playerhand.InPositionOnTurn)
            {
                return;
            }
            Interlocked.Increment(ref _Denominator);
            // Opportunities with an empty or "X" turn string stop here. Example: with four
            // in-position opportunities and two turn bets, the counters end at 2 and 4, giving
            // 0.5m.
            if (!playerhand.BetTurn)
            {
                return;
            }
            Interlocked.Increment(ref _Numerator);
        }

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
            get { return "Delayed Turn CBet In Position%"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ZD1"; } }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed Turn Cbet In Position"; }
        }

        /// <summary>
        /// Reads the counters fresh each time, for instance "Opportunities 4, Made 2".
        /// </summary>
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Opportunities " + this._Denominator.ToString() + ", Made " + this._Numerator.ToString(); }
        }

        public override object Value
        {
            // A fraction between 0 and 1, or decimal.MinValue while no opportunity has been seen.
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
            // The new stat starts empty; counts from this instance stay behind.
            return new StatDelayedTurnCBetIP();
        }
    }
}
