/*
 * Measures how often non-hero players continuation-bet a heads-up flop in hands that pass a
 * preflop four-bet filter, whatever their position. ProcessPlayerHand applies the filters in order
 * and may increment two counters that the reporting properties share. It uses the same logic as
 * the in-position and out-of-position variants, with the position test left out.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCBetFourBetPotVsHero : StatBase
    {
        /// <summary>
        /// Hands that passed every filter; only Interlocked.Increment writes to it.
        /// </summary>
        private Int32 _flopOpportunities = 0;
        /// <summary>
        /// The bets made among those opportunities; never larger than _flopOpportunities.
        /// </summary>
        private Int32 _flopOccurrences = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requires exactly two players on the flop.
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
            // The hero's opponent must have seen a street beyond preflop.
            if (playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            // The hero is excluded, so this stat covers only other players.
            if (playerhand.IsHero) return;
            // No position check follows, so in-position and out-of-position hands are both
            // counted.
            if (!playerhand.FlopContinuationBetPossible) return;
            // Returns only when all three parts hold. A hand that faced a four-bet, made one, or
            // has a preflop action string of three or more characters is kept.
            if (!playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2) return;

            // Incremented before the bet check so the ratio in Value stays between 0 and 1;
            // Interlocked makes each increment atomic.
            System.Threading.Interlocked.Increment(ref _flopOpportunities);
            if (!playerhand.FlopContinuationBetMade) return;
            System.Threading.Interlocked.Increment(ref _flopOccurrences);
        }

        
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CFB 2BP 4B 4BP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CONTBET FLOPBET FREQUENZY TWOBETPOT 2BP PERC 4B PERCENTAGE FOURBET 4BP FOURBETPOT PREFLOP POTBET POTRAISE"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C-Bet 2BetPot Flop vs 4Bet vs Hero"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Produces an empty counterpart with zero counts rather than a copy of this one's
            // totals.
            return new StatFlopCBetFourBetPotVsHero();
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
            get { return "Continuation Bet Percentage on the Flop vs Hero in a 2Bet pot with a 4Bet coming from the Villain"; }
        }

        public override string MouseOverText
        {
            // The counts are read at call time, so the text changes as more hands are processed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "This percentage includes all cases no matter how I or the Hero specifically acted: The percentage value shown for the hero is likely indicative of his exploitability." + Environment.NewLine + "Hero opportunities: " + _flopOpportunities.ToString() + Environment.NewLine + "Hero occurrences: " + _flopOccurrences.ToString(); }
        }

        public override object Value
        {
            // For example, 2 bets over 8 opportunities gives 0.25; zero opportunities yields
            // decimal.MinValue instead of a division.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _flopOpportunities > 0 ? ((decimal)_flopOccurrences * 1.0M / (decimal)_flopOpportunities) : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Same value as the divisor inside Value.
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
