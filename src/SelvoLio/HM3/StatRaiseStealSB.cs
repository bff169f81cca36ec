/*
 * Measures how often a small-blind player re-raises when facing a steal and able to three-bet, as
 * a ratio of two counters. ProcessPlayerHand is fed one hand at a time and bumps the counters with
 * atomic increments, so concurrent calls on the same instance do not lose counts. The display and
 * aggregation properties then read those counters. Value divides three-bets by opportunities, and
 * Clone returns a new instance whose counts start at zero rather than copying them.
 */
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRaiseStealSB : StatBase
    {
        int _DidThreeBet;
        int _FacingSteal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand is an opportunity only when all three conditions hold, so hands where a
            // three-bet was not possible are left out of both counts and neither raise nor lower
            // the ratio.
            if (playerhand.Position == PositionType.SmallBlind
                && playerhand.FacingSteal
                && playerhand.CouldThreeBet)
            {
                Interlocked.Increment(ref _FacingSteal);
                if (playerhand.DidThreeBet)
                {
                    Interlocked.Increment(ref _DidThreeBet);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return "SB 3-Bet% vs Steal"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get {  return "threebet"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get {  return "StatRaiseStealSB"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.vsSteal; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return "vs Steal"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "% of times that a player re-raises the 'lojacker'."; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRaiseStealSB();
        }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "Opportunities:" + _DidThreeBet + " / " + _FacingSteal; } }
        /// <summary>
        /// For example, 3 three-bets out of 12 steal opportunities gives 0.25. With no
        /// opportunities counted, it returns decimal.MinValue rather than dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return ((_FacingSteal > 0) ? ((decimal)_DidThreeBet) * 1.0m / ((decimal)_FacingSteal) : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return _FacingSteal; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Percentage; } }
    }
}
