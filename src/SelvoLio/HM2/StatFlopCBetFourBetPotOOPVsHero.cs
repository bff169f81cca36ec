/*
 * Measures how often non-hero players continuation-bet a heads-up flop while out of position,
 * counting only hands that pass a preflop four-bet filter. Each call to ProcessPlayerHand runs a
 * chain of early returns and may raise two shared counters. Value turns those counters into a
 * fraction, Denominator and MouseOverText expose them, and the other members supply fixed labels.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCBetFourBetPotOOPVsHero : StatBase
    {
        /// <summary>
        /// Number of hands that cleared all filters; written only with Interlocked.Increment.
        /// </summary>
        private Int32 _flopOpportunities = 0;
        /// <summary>
        /// Hands among those opportunities where the flop continuation bet was made.
        /// </summary>
        private Int32 _flopOccurrences = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Heads-up flops only: the hand is skipped unless exactly two players saw the flop.
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
            // Hands are rejected unless the hero's opponent reached a street beyond preflop.
            if (playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            // Hero hands are excluded, so the counts cover other players only.
            if (playerhand.IsHero) return;
            // Without a possible continuation bet the hand is neither an opportunity nor an
            // occurrence.
            if (!playerhand.FlopContinuationBetPossible) return;
            // This filter uses OutOfPositionOnFlop directly rather than negating InPositionOnFlop.
            if (!playerhand.OutOfPositionOnFlop) return;
            // Skipped only if the player neither faced nor made a preflop four-bet and the preflop
            // action string has two characters or fewer; any one of the three conditions lets the
            // hand through.
            if (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2) return;

            // Counted before the bet check so that each occurrence is also an opportunity; the
            // atomic increment tolerates parallel callers.
            System.Threading.Interlocked.Increment(ref _flopOpportunities);
            if (!playerhand.FlopContinuationBetMade) return;
            System.Threading.Interlocked.Increment(ref _flopOccurrences);
        }

        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CFB 2BP 4B 4BP OOP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CONTBET FLOPBET FREQUENZY TWOBETPOT 2BP PERC 4B PERCENTAGE FOURBET 4BP FOURBETPOT PREFLOP POTBET POTRAISE POSITION P BETHIGH OOP"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-Bet 2BetPot Flop vs 4Bet out of Position vs Hero"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A new instance starts with zero counts; nothing is carried over from this one.
            return new StatFlopCBetFourBetPotOOPVsHero();
        }

        public override StatCategories Category
        {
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
            get { return "Continuation Bet Percentage on the Flop vs Hero in a 2Bet pot out of Position with a 4Bet coming from the Villain"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "This percentage includes all cases no matter how I or the Hero specifically acted: The percentage value shown for the hero is likely indicative of his exploitability." + Environment.NewLine + "Hero opportunities: " + _flopOpportunities.ToString() + Environment.NewLine + "Hero occurrences: " + _flopOccurrences.ToString(); }
        }

        public override object Value
        {
            // Occurrences divided by opportunities in decimal, for example 5 of 20 giving 0.25.
            // When there are no opportunities the result is decimal.MinValue, so no division by
            // zero can occur.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities > 0 ? ((decimal)_flopOccurrences * 1.0M / (decimal)_flopOpportunities) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // The opportunity count that Value divides by.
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
