/*
 * Measures how often a player in early position raises after one or more limpers, among hands
 * where the stack sizes still allowed a preflop raise. ProcessPlayerHand filters each hand and
 * updates the attempt and raise counters. The other properties expose the ratio, its denominator,
 * a hover summary and fixed labels.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPLPFR : StatBase
    {
        private int attempts = 0;
        private int raises = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands where the stacks ruled out a raise are dropped up front, so they count neither
            // as attempts nor as missed raises. The limper check accepts exactly the one-limper
            // and two-or-more-limper cases.
            if (playerhand.Position != PositionType.EarlyPosition || playerhand.NoPFRPossibleDueToStackSizes || (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
                return;
            Interlocked.Increment(ref attempts);
            // A raise is recognised only by the action-string prefix "P1-r"; any other string
            // counts as an attempt without a raise.
            if (!playerhand.PreflopActionsString.StartsWith("P1-r"))
                return;
            Interlocked.Increment(ref raises);
        }

        public override string Header
        {
            get { return "LPFR EP"; }
        }

        public override string SearchTerms
        {
            get { return "LPFR EP"; }
        }

        public override string UserStatname
        {
            get { return "EPLPFR"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsLimpers; }
        }

        public override string NumericalSortKey1
        {
            get { return "0114"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Limp/Pre-Raise in Early Position. Example: villain limps in EP first in, hero raises. Attempts= limpers in front >=1. Percentage Calculation= Number of LPFR/ Number of Attempts."; }
        }

        public override string MouseOverText
        {
            get { return "Attempts: " + attempts.ToString() + "     Pre-Raise after Limp: " + raises.ToString(); }
        }

        public override object Value
        {
            // For example, 3 raises out of 20 attempts gives 0.15m, and no attempts gives
            // decimal.MinValue.
            get { return (attempts > 0) ? ((decimal)raises * 1.0m / (decimal)attempts) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return attempts; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Returns a fresh instance whose counters start at zero.
            return (new StatEPLPFR());
        }
    }
}
