/*
 * Measures the flop continuation-bet rate for every processed hand that is not in position,
 * including the hero's, with no heads-up or preflop filter. ProcessPlayerHand updates an
 * opportunity counter and an occurrence counter, and Value divides one by the other.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCBetOOP : StatBase
    {
        /// <summary>
        /// Hands where a continuation bet was possible and the player was not in position; changed
        /// only atomically.
        /// </summary>
        private Int32 _flopOpportunities = 0;
        /// <summary>
        /// The hands among those where the bet was made.
        /// </summary>
        private Int32 _flopOccurrences = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Skips hands with no possible flop continuation bet.
            if (!playerhand.FlopContinuationBetPossible) return;
            // Any hand where InPositionOnFlop is false counts here; OutOfPositionOnFlop is not
            // consulted.
            if (playerhand.InPositionOnFlop) return;

            // Recorded before checking whether the bet was made, so occurrences stay at or below
            // opportunities even with concurrent calls.
            System.Threading.Interlocked.Increment(ref _flopOpportunities);
            if (!playerhand.FlopContinuationBetMade) return;
            System.Threading.Interlocked.Increment(ref _flopOccurrences);
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CFB OOP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CONTBET FLOPBET FREQUENZY PERC PERCENTAGE POSITION P BETHIGH OOP OUTOFPOSITION"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Continuation Bet Flop out of Position"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zero counts; nothing accumulated here is copied.
            return new StatFlopCBetOOP();
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-BET OOP"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Continuation Bet Percentage on the Flop when out of Position"; }
        }

        public override string MouseOverText
        {
            // Lists only the raw counts, read when the property is accessed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Hero opportunities: " + _flopOpportunities.ToString() + Environment.NewLine + "Hero occurrences: " + _flopOccurrences.ToString(); }
        }

        public override object Value
        {
            // Occurrences divided by opportunities, for example 6 of 24 giving 0.25; returns
            // decimal.MinValue instead of dividing when there are no opportunities.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities > 0 ? ((decimal)_flopOccurrences * 1.0M / (decimal)_flopOpportunities) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Exposes the same opportunity count that Value divides by.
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
