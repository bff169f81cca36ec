/*
 * Mirrors the caller-side squeeze stat for cutoff hands flagged as facing a squeeze as raiser. It
 * counts how many of those hands have a preflop action string beginning with "RC".
 * ProcessPlayerHand filters each hand and bumps the opportunity counter, then bumps the second
 * counter only on that prefix. Value is the ratio of the two, with decimal.MinValue standing for
 * no data. Search terms, category and sort key match the caller variant, so only Header,
 * UserStatname and the texts tell them apart.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatCOCallSqueezeAsRaiser : StatBase
    {
        /// <summary>
        /// Cutoff hands facing a squeeze as raiser that survive the filters; this is the divisor in
        /// Value.
        /// </summary>
        int _opps = 0;
        /// <summary>
        /// The part of _opps whose action string starts with "RC". It is incremented only after
        /// _opps in the same call, so it never exceeds _opps.
        /// </summary>
        int _squeezes = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three guards return before counting, so a hand rejected by any of them changes
            // neither counter.
            if (!playerhand.FacingSqueezeAsRaiser) return;
            // Drops only the case of being all in preflop with an action string of exactly "F";
            // other all-in hands pass.
            if (playerhand.AllInOnPreFlop && playerhand.PreFlopActionsString == "F") return;
            if (playerhand.Position != PositionType.Cutoff) return;

            // Atomic, so concurrent callers do not lose increments.
            System.Threading.Interlocked.Increment(ref _opps);
            // Only the first two letters matter: "RC" followed by any later action counts, while
            // "R" alone or "RF" does not.
            if (!playerhand.PreFlopActionsString.StartsWith("RC")) return;
            System.Threading.Interlocked.Increment(ref _squeezes);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO call squeeze2%"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Bb Squeeze Caller Cutoff Factor Raise Percentage"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "statCOCallSqueeze2"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "91"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "When a player raises before you being cutoff," +
                    " folds to an opponents first raise, and a second opponent reraises after him and you call," +
                    " how often the person that called that steps in and 3-bets"; }
        }
        public override string MouseOverText //give more detail here, to know where the number comes from
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "This is the percentage of time your opponent squeezes when being the call when you are the cutoff." +
                    "\r\nnumerator = " + _opps.ToString() +
                    "\r\ndenominator = " + _squeezes.ToString(); }
        }
        public override object Value
        {
            // For example, 1 match out of 5 opportunities gives 0.2. With no opportunities the
            // getter returns decimal.MinValue instead of dividing.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _opps > 0 ? (decimal)_squeezes * 1.0M / (decimal)_opps : decimal.MinValue; }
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
            // Fresh instance with zeroed counters; nothing is copied from this one.
            return new StatCOCallSqueezeAsRaiser();
        }
    }
 
}
