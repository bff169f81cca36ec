/*
 * Measures the flop continuation-bet rate in position for every processed hand, including the
 * hero's. There is no heads-up, hero or preflop filter. ProcessPlayerHand increments an
 * opportunity counter and, when the bet was made, an occurrence counter, and Value divides one by
 * the other.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCBetIP : StatBase
    {
        /// <summary>
        /// Hands where a continuation bet was possible in position; written only atomically.
        /// </summary>
        private Int32 _flopOpportunities = 0;
        /// <summary>
        /// Hands where that bet was actually made; always at most _flopOpportunities.
        /// </summary>
        private Int32 _flopOccurrences = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The first gate: a hand is not an opportunity unless a flop continuation bet was
            // possible.
            if (playerhand.FlopContinuationBetPossible == false) return;
            
            // Only in-position flops count; the number of players on the flop is not checked.
            if (!playerhand.InPositionOnFlop) return;

            // Counted before the outcome check, which makes occurrences a subset of opportunities.
            System.Threading.Interlocked.Increment(ref _flopOpportunities);
            if (!playerhand.FlopContinuationBetMade) return;
            System.Threading.Interlocked.Increment(ref _flopOccurrences);
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CFB IP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CONTBET FLOPBET FREQUENZY IP PERC PERCENTAGE POSITION P BETHIGH"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Continuation Bet Flop in Position"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A new instance with zero counts; totals from this instance are not copied.
            return new StatFlopCBetIP();
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-BET OFT"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Continuation Bet Percentage on the Flop when in Position"; }
        }

        public override string MouseOverText
        {
            // Unlike the vs-hero stats, this text carries only the two counts.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hero opportunities: " + _flopOpportunities.ToString() + Environment.NewLine + "Hero occurrences: " + _flopOccurrences.ToString(); }
        }

        public override object Value
        {
            // Fraction in the range 0 to 1, for example 7 of 10 giving 0.7; decimal.MinValue when
            // nothing has been counted.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities > 0 ? ((decimal)_flopOccurrences * 1.0M / (decimal)_flopOpportunities) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the opportunity total, the divisor in Value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities; }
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
    }
}
