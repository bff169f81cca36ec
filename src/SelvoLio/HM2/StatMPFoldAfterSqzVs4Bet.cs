/*
 * Measures how often a middle-position player who squeezed preflop then folds to a four-bet. A
 * hand counts as an opportunity only when the player could squeeze, did, and then called, folded
 * to or raised a four-bet; folds add to the numerator, and Value takes the ratio, giving
 * decimal.MinValue when nothing was counted.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPFoldAfterSqzVs4Bet: StatBase
    {

        /// <summary>
        /// Folds to the four-bet after squeezing.
        /// </summary>
        private int denominatorBase;
        /// <summary>
        /// Squeezes followed by a recorded call, fold or raise against a four-bet.
        /// </summary>
        private int denominatorSecondary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requiring one of the three four-bet responses keeps out squeezes that met no
            // four-bet or have no recorded response, so they never dilute the fold rate.
            if (
                // Hijack
                playerhand.Position == PositionType.MiddlePosition &&
                // Has squeezed
                playerhand.CouldSqueeze && playerhand.DidSqueeze && (// There was action against him after the squeeze
                (playerhand.CalledPreflopFourBet ||
                playerhand.FoldedToPreflopFourBet ||
                playerhand.RaisedPreflopFourBet)
                ))
            {
                Interlocked.Increment(ref denominatorSecondary);

                if (playerhand.FoldedToPreflopFourBet)
                {
                    Interlocked.Increment(ref denominatorBase);
                }
            }
        }

        public override string Header 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SqueezeFoldvs4%"; } 
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "hjsqueezed folds to a 4bet squeeze"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Fold to HJ Squeeze vs 4Bet"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Squeeze; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0005"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Squeeze Fold vs 4bet %" ; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Times squeezed and faced a 4bet postflop: " +
                       denominatorSecondary + Environment.NewLine + "Times folded to the four bet: " + denominatorBase;
            }
        }

        public override object Value
        {
            // Example: 2 folds of 8 counted squeezes gives 0.25; with no squeezes counted the
            // result is decimal.MinValue rather than 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominatorSecondary > 0 ? (decimal)denominatorBase * 1.0m / (decimal)denominatorSecondary : decimal.MinValue; }
        }

        public override object Denominator
        {
            // Returns the opportunity count as a boxed int.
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
            return new StatMPFoldAfterSqzVs4Bet();
        }
    }
}
