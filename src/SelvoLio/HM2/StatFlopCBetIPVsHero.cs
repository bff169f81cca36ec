/*
 * Measures how often non-hero players continuation-bet a heads-up flop in position, with no
 * preflop four-bet filter. Each ProcessPlayerHand call passes a series of early-return filters and
 * then updates two shared counters. Value, Denominator and MouseOverText report those counters,
 * and the rest are fixed labels.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCBetIPVsHero : StatBase
    {
        /// <summary>
        /// Qualifying hands, written only through Interlocked.Increment.
        /// </summary>
        private Int32 _flopOpportunities = 0;
        /// <summary>
        /// Qualifying hands in which the continuation bet was made.
        /// </summary>
        private Int32 _flopOccurrences = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only flops seen by exactly two players are counted.
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
            // The hand is skipped unless the hero's opponent reached a street past preflop.
            if (playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            // Hero hands are skipped, so every count belongs to another player.
            if (playerhand.IsHero) return;
            if (!playerhand.FlopContinuationBetPossible) return;
            // Only in-position hands pass, and no preflop condition follows, so every heads-up
            // in-position opportunity counts.
            if (!playerhand.InPositionOnFlop) return;

            // The opportunity is recorded before the bet check, so the later increment can never
            // push occurrences above opportunities.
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
            get { return "Continuation Bet Flop in Position vs Hero"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance whose counters start at zero.
            return new StatFlopCBetIPVsHero();
        }

        public override StatCategories Category
        {
            // Grouped under vsHero, while the unfiltered StatFlopCBetIP is grouped under
            // ContinuationBet.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsHero; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-BET OFT 3BP OFT 4BP OFT"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Continuation Bet Percentage on the Flop when in Position vs Hero"; }
        }

        public override string MouseOverText
        {
            // Evaluated on each access, so the counts shown are current.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "This percentage includes all cases no matter how I or the Hero specifically acted: The percentage value shown for the hero is likely indicative of his exploitability." + Environment.NewLine + "Hero opportunities: " + _flopOpportunities.ToString() + Environment.NewLine + "Hero occurrences: " + _flopOccurrences.ToString(); }
        }

        public override object Value
        {
            // Decimal ratio, for example 4 of 16 giving 0.25; decimal.MinValue stands in when
            // there are zero opportunities.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities > 0 ? ((decimal)_flopOccurrences * 1.0M / (decimal)_flopOpportunities) : decimal.MinValue; }
        }

        public override object Denominator
        {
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
