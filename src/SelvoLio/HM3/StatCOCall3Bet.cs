/*
 * Counts hands played from the cutoff that face a preflop three-bet, and how many of those the
 * player called. It reports called divided by faced as a percentage stat. ProcessPlayerHand takes
 * one player hand at a time and bumps the two counters. Value, Denominator and MouseOverText then
 * read those counters. Clone hands back a new instance whose counters start at zero, so counts are
 * never carried into the copy.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatCOCall3Bet : StatBase
    {
        /// <summary>
        /// Hands from the cutoff that faced a preflop three-bet; this is the divisor in Value and
        /// the number Denominator reports.
        /// </summary>
        int _opps = 0;
        /// <summary>
        /// The faced hands where the player called the three-bet. It is only incremented in a call
        /// that has already incremented _opps, so it never exceeds _opps.
        /// </summary>
        int _3bets = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both guards return before any counting, so hands from other seats, or with no
            // three-bet to face, leave both counters untouched.
            if (playerhand.Position != PositionType.Cutoff) return;
            if (!playerhand.FacingPreFlopThreeBet) return;

            // Interlocked makes each increment atomic, so concurrent calls to ProcessPlayerHand do
            // not lose counts.
            System.Threading.Interlocked.Increment(ref _opps);
            // A called three-bet adds to both counters; any other response adds to _opps only.
            if (!playerhand.CalledPreFlopThreeBet) return;
            System.Threading.Interlocked.Increment(ref _3bets);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO call 3bet%"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Co 3b call bet Flop Percentage"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "statCOCall3Bet"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "87"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Folding, calling or raising a 3 bet when being the cutoff. The more the better. Above 80 is good."; }
        }
        public override string MouseOverText //give more detail here, to know where the number comes from
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "This is the percentage of time your opponent calls a 3 bet when being the Cutoff." +
                    "\r\nnumerator = " + _opps.ToString() +
                    "\r\ndenominator = " + _3bets.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _opps > 0 ? (decimal)_3bets * 1.0M / (decimal)_opps : decimal.MinValue; }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _opps; }
        }
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Returns a fresh instance rather than a copy, so its counters restart at zero.
            return new StatCOCall3Bet();
        }
    }
}
