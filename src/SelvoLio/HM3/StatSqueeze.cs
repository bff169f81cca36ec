/*
 * Estimates how often a player raises preflop when facing a raiser plus callers, in spots where
 * stack sizes allow a three-bet. ProcessPlayerHand counts each such spot and, when the hand
 * records a preflop raise, counts a squeeze, both through atomic increments. Value is the ratio of
 * squeezes to spots, and Clone yields a new instance with zeroed counts.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatSqueeze : StatBase
    {
        int _DidSqueeze;
        int _HadORCC;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // No position filter is applied here, so any seat facing a raiser plus callers counts
            // as an opportunity as long as a three-bet is possible.
            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
                && playerhand.No3BetPossibleDueToStackSizes == false)
            {
                Interlocked.Increment(ref _HadORCC);
                if (playerhand.DidPfr)
                {
                    Interlocked.Increment(ref _DidSqueeze);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Squeeze%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return "opcallcall opccr opraisecall preflop"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return "StatSqueeze"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.Squeeze; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return "9Squeeze Opp."; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "% of Opportunities that player has a squeezing opportunity  of raising." + Environment.NewLine + "(Player faced an or-call when action got to the player.)"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatSqueeze();
        }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Opportunities:" + _HadORCC + " / " + _DidSqueeze; } }
        /// <summary>
        /// With 8 spots and 2 raises the ratio is 0.25. decimal.MinValue is returned when no spot
        /// has been counted, so the division never runs on zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((_HadORCC > 0) ? ((decimal)_DidSqueeze) * 1.0m / ((decimal)_HadORCC) : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return _HadORCC; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
    }
}
