/*
 * Builds a button stat from two independent ratios gathered in one pass over player hands. The
 * first ratio is how often the player raised when first in or facing limpers; the second is how
 * often the player called a preflop 3-bet. A hand must be playable, on the button, and have stacks
 * that allow both a raise and a 3-bet before either pair of counters is touched. Value multiplies
 * the two ratios, and Denominator exposes all four raw counts as decimals.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatBTNCallThreeBetRange : StatBase
    {
        private int _numOpportunitiesToRFIOrCall = 0;
        private int _numOpportunitiesToRFIThenPFRed = 0;
        private int _numOpportunitiesIfPlayerThreeBet = 0;
        private int _numTimesPlayerThreeBet = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each of these four guards ends processing for both ratios, so a short-stacked hand
            // counts toward neither.
            if (!playerhand.IsHandPlayable) return;
            if (playerhand.Position != PositionType.Button) return;
            if (playerhand.NoPFRPossibleDueToStackSizes) return;
            if (playerhand.No3BetPossibleDueToStackSizes) return;

            // Only unopened or limped pots count as a chance to raise first; a pot facing a raise
            // skips this block but can still reach the 3-bet checks below.
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
               playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
               playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                Interlocked.Increment(ref _numOpportunitiesToRFIOrCall);
                if (playerhand.DidPFR)
                {
                    Interlocked.Increment(ref _numOpportunitiesToRFIThenPFRed);
                }
            }

            // A hand without a 3-bet stops here, after the raise-first counters have already been
            // updated.
            if (!playerhand.FacingPreflopThreeBet) return;
            // A 3-bet opportunity counts only when a fold, call or raise was recorded, so a hand
            // flagged as facing a 3-bet with none of these adds nothing.
            if (playerhand.FoldedToPreflopThreeBet || 
                playerhand.CalledPreflopThreeBet || 
                playerhand.RaisedPreflopThreeBet)
            {
                Interlocked.Increment(ref _numOpportunitiesIfPlayerThreeBet);
            }
            // _numTimesPlayerThreeBet is raised only when the 3-bet was called.
            if (!playerhand.CalledPreflopThreeBet) return;
            Interlocked.Increment(ref _numTimesPlayerThreeBet);
        }

        public override string Header => "3Bet Range BTN";

        public override string SearchTerms => "3bet3--BTN,call3bet3--BTN";

        public override string UserStatname => "StatBTNCallThreeBetRange";

        public override StatCategories Category => StatCategories.vsThreeBet;

        public override string NumericalSortKey1 => "0211";

        public override string HeaderMouseOverText => "Call 3Bet Range BTN";

        public override string MouseOverText => "Times called 3Bet: " + _numTimesPlayerThreeBet +
                                                " Opportunities when facing 3Bet: " + _numOpportunitiesIfPlayerThreeBet +
                                                " Times PFR: " + _numOpportunitiesToRFIThenPFRed +
                                                " Opportunities to RFI or Call: " + _numOpportunitiesToRFIOrCall;

        public override object Value
        {
            get
            {
                // If either denominator is empty the result is 0M rather than a division by zero,
                // unlike the decimal.MinValue result of the single-ratio stats.
                if (_numOpportunitiesIfPlayerThreeBet <= 0 || _numOpportunitiesToRFIOrCall <= 0)
                    return 0M;

                // Example: 3 calls in 10 three-bet spots (0.3) times 20 raises in 50 raise-first
                // chances (0.4) gives 0.12M.
                return (_numTimesPlayerThreeBet * 1.0M / _numOpportunitiesIfPlayerThreeBet) *
                       (_numOpportunitiesToRFIThenPFRed * 1.0M / _numOpportunitiesToRFIOrCall);
            }
        }

        /// <summary>
        /// A new tuple is built on every read, ordered as calls, raises, 3-bet opportunities and
        /// raise-first opportunities.
        /// </summary>
        public override object Denominator => new Tuple<decimal,decimal,decimal,decimal>
                (_numTimesPlayerThreeBet * 1.0M, _numOpportunitiesToRFIThenPFRed * 1.0M, _numOpportunitiesIfPlayerThreeBet * 1.0M, _numOpportunitiesToRFIOrCall * 1.0M);

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatBTNCallThreeBetRange(); }
    }
}
