/*
 * Measures how often a middle-position player folds once facing a preflop three-bet. Each
 * processed hand in middle position that faces a three-bet adds one opportunity, and a fold adds
 * one to the numerator, both through Interlocked; Value divides the two. Unlike the call-three-bet
 * stats, there is no playability or stack-size filter and the three-bettor's position is not
 * checked.
 */
using SelvoLio.HM3;
using System;
using LeakBuster2NL.Common;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPFold3Bet : StatBase
    {
        // Number of opportunities to fold to a 3Bet 
        private int denominatorSecondary;
        // Number of folds to a 3Bet
        private int denominatorBase;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every three-bet faced counts as an opportunity whatever the player then did, so the
            // divisor includes calls, raises and hands with no recorded response.
            if (playerhand.Position == PositionType.MiddlePosition && playerhand.FacingPreflopThreeBet)
            {
                // We've had an opportunity to fold to 3Bet
                Interlocked.Increment(ref denominatorSecondary);

                if (playerhand.FoldedToPreflopThreeBet)
                {
                    // And we did fold to 3Bet
                    Interlocked.Increment(ref denominatorBase);
                }
            }
        }

        public override string Header 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Fold3Bet%"; } 
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "folded to a 3betfold"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Fold 3Bet% when HJ vs. CO"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0002"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Fold 3Bet% HiJacked's when HiJacked vs. Cutoff "; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Times HiJacked vs. Cutoff and Faced a 3Bet: " +
                       denominatorSecondary +
                       Environment.NewLine + "Times Folded to the Three Bet: " + denominatorBase;
            }
        }

        public override object Value
        {
            // With no opportunities the result is decimal.MinValue, not 0, which keeps an empty
            // stat distinguishable from a real 0% fold rate. Example: 7 folds of 20 three-bets
            // gives 0.35.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominatorSecondary > 0 ? (decimal)denominatorBase * 1.0m / (decimal)denominatorSecondary : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the opportunity count as a boxed int, not a tuple as the call-three-bet
            // stats do.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominatorSecondary; }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters.
            return new StatMPFold3Bet();
        }
    }
}
