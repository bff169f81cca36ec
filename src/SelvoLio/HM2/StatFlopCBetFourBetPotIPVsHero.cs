/*
 * Measures how often players other than the hero continuation-bet a heads-up flop in position,
 * counting only hands that pass a preflop four-bet filter. ProcessPlayerHand is called once per
 * player hand and can raise two shared counters. Value, Denominator and MouseOverText all read
 * those same counters, while the remaining properties return fixed labels and settings.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCBetFourBetPotIPVsHero : StatBase
    {
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand; changed only through
        /// Interlocked.Increment.
        /// </summary>
        private Int32 _flopOpportunities = 0;
        /// <summary>
        /// The subset of those hands in which the continuation bet was made, so it never exceeds
        /// _flopOpportunities.
        /// </summary>
        private Int32 _flopOccurrences = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only flops seen by exactly two players count; multiway flops and hands with no flop
            // are skipped.
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
            // The hand is dropped unless the hero's opponent saw a street beyond preflop.
            if (playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            // The hero's own hands are left out, so both counters describe only other players.
            if (playerhand.IsHero) return;
            if (!playerhand.FlopContinuationBetPossible) return;
            // Position filter: only in-position flops count here, unlike the out-of-position
            // sibling class.
            if (!playerhand.InPositionOnFlop) return;
            // Rejects the hand only when all three tests fail. It passes if the player faced a
            // preflop four-bet, made one, or has a preflop action string longer than two
            // characters; for example, a length-3 string with both flags false still passes.
            if (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2) return;

            // The opportunity is counted before the bet check, which keeps occurrences at or below
            // opportunities; Interlocked keeps concurrent calls from losing increments.
            System.Threading.Interlocked.Increment(ref _flopOpportunities);
            if (!playerhand.FlopContinuationBetMade) return;
            System.Threading.Interlocked.Increment(ref _flopOccurrences);
        }

        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CFB 2BP 4B 4BP IP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CONTBET FLOPBET FREQUENZY TWOBETPOT 2BP PERC 4B PERCENTAGE FOURBET 4BP FOURBETPOT PREFLOP POTBET POTRAISE POSITION P BETHIGH IP"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-Bet 2BetPot Flop vs 4Bet in Position vs Hero"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with both counters at zero; counts gathered so far are not
            // copied.
            return new StatFlopCBetFourBetPotIPVsHero();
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
            get { return "Continuation Bet Percentage on the Flop vs Hero in a 2Bet pot in Position with a 4Bet coming from the Villain"; }
        }

        public override string MouseOverText
        {
            // Rebuilt on every read, so the two figures show the counters as they stand at that
            // moment.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "This percentage includes all cases no matter how I or the Hero specifically acted: The percentage value shown for the hero is likely indicative of his exploitability." + Environment.NewLine + "Hero opportunities: " + _flopOpportunities.ToString() + Environment.NewLine + "Hero occurrences: " + _flopOccurrences.ToString(); }
        }

        public override object Value
        {
            // The share of opportunities that became bets, a fraction from 0 to 1; for example, 3
            // bets in 12 opportunities gives 0.25. With zero opportunities it returns
            // decimal.MinValue instead of dividing.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities > 0 ? ((decimal)_flopOccurrences * 1.0M / (decimal)_flopOpportunities) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Exposes the divisor used by Value.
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
