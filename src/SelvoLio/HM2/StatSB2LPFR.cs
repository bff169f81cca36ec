/*
 * Computes a small-blind raise rate for spots facing two or more limpers. ProcessPlayerHand
 * filters each hand and bumps two counters with Interlocked so concurrent calls do not lose
 * counts. Value, Denominator and MouseOverText only read those counters, so they reflect just the
 * hands processed so far. The remaining properties return fixed text and enum values.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// P F R
    /// </summary>
    public class StatSB2LPFR : StatBase
    {
        /// <summary>
        /// number hands
        /// </summary>
        int _numHands;

        /// <summary>
        /// pfr
        /// </summary>
        int _opportunityCount;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand must be in the small blind and face two or more limpers, and the stack-size
            // flag must not rule out a raise. Hands where stacks made a raise impossible are left
            // out of both counters, so they do not lower the rate.
            if (playerhand.Position != PositionType.SmallBlind || playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers || playerhand.NoPFRPossibleDueToStackSizes)
            {
                return;
            }

            System.Threading.Interlocked.Increment(ref _numHands);

            // A first preflop action of "R" counts as a raise, so the counter named for
            // opportunities holds raises and _numHands holds opportunities.
            if(playerhand.PreflopActionsString.StartsWith("R"))
            {
                System.Threading.Interlocked.Increment(ref _opportunityCount);
            }
        }

        public override string Header
        {
            get
            {
                return "SB 2L PFR";
            }
        }

        public override string SearchTerms
        {
            get { return "sb,2l,PFR,vs2l,pfr,SB 2L PFR"; }
        }

        public override string UserStatname { get { return "SB 2L PFR"; } }


        public override StatCategories Category
        {
            get { return StatCategories.vsTwoPlusLimpers; }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "002000";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "SB PFR% vs 2 Limpers";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "PFRs: " + _numHands + ", Opportunities: " + _opportunityCount;
            }
        }

        public override object Value
        {
            get
            {
                // Divides raises by qualifying hands; for example 3 raises over 12 hands gives
                // 0.25. With no qualifying hands it returns decimal.MinValue rather than dividing
                // by zero.
                return (_numHands > 0 ? (decimal)_opportunityCount / 1.0m / (decimal)_numHands : decimal.MinValue);
            }
        }

        public override object Denominator
        {
            get
            {
                // Exposes the same count that Value divides by.
                return _numHands;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // The new instance starts with both counters at zero; the current counts are not
            // carried over.
            return new StatSB2LPFR();
        }
    }
}
