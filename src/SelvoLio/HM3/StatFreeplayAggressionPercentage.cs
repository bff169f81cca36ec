/*
 * Measures postflop aggression on hands with no recorded preflop raiser. Each street the player
 * saw counts as one chance, and a street whose action string contains R or B counts as aggressive.
 * Streets are counted independently, so a single hand can add up to three chances. Value is
 * aggressions over chances and Denominator is the street count.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatFreeplayAggressionPercentage : StatBase
    {                                                                  
        private int _opportunities = 0;
        private int _aggressions = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Both preflop checks must pass. A hand with a first raiser position, or with a
            // nonzero first three-bet position, contributes nothing.
            if (playerhand.FirstRaiserPositionType != PositionType.NoPositionType) return;
            if (playerhand.FirstThreeBetPositionType != 0) return;

            // The three street blocks are independent checks, each read from its own Saw flag.
            if (playerhand.SawFlop)
            {
                System.Threading.Interlocked.Increment(ref _opportunities);
                // A street counts as aggressive when its action string contains "R" or "B". For
                // example, a hand that sees the flop and turn with "B" only on the flop adds 2
                // chances and 1 aggression.
                if ((playerhand.FlopActionsString.Contains("R")) || (playerhand.FlopActionsString.Contains("B")))
                    System.Threading.Interlocked.Increment(ref _aggressions);

            }
            if (playerhand.SawTurn)
            {
                System.Threading.Interlocked.Increment(ref _opportunities);
                // String.Contains with a string argument is an ordinal, case-sensitive match, so
                // only uppercase R or B marks a street as aggressive.
                if ((playerhand.TurnActionsString.Contains("R")) || (playerhand.TurnActionsString.Contains("B")))
                    System.Threading.Interlocked.Increment(ref _aggressions);
            }
            if (playerhand.SawRiver)
            {
                System.Threading.Interlocked.Increment(ref _opportunities);
                if ((playerhand.RiverActionsString.Contains("R")) || (playerhand.RiverActionsString.Contains("B")))
                    System.Threading.Interlocked.Increment(ref _aggressions);
            }

        }

        public override string Header => "Agg%";

        public override string SearchTerms => "Freeplay";

        public override string UserStatname => "Freeplay Aggression Percent";

        public override StatCategories Category => StatCategories.Aggression;

        public override string NumericalSortKey1 => "15000";

        public override string HeaderMouseOverText => "Post Flop Aggression Percentage (Freeplay Only)";

        public override string MouseOverText
        {
            // The aggression count is shown before the streets count, matching the label's
            // order.
            get { return "# with Aggression/# Postflop Streets Seen = " + _aggressions.ToString() + "/" + _opportunities.ToString(); }
        }

        public override StatAggregators Aggregator => StatAggregators.Average;

        public override StatDataTypes DataType => StatDataTypes.Percentage;

        public override object Value
        {
            get
            {
                // For example, a hand that sees all three streets with actions X, B and CR adds 3
                // chances and 2 aggressions, giving about 0.667. With no streets seen, the result
                // is decimal.MinValue.
                if (_opportunities > 0)
                    return ((decimal)_aggressions) * 1.0M / ((decimal)_opportunities);
                return decimal.MinValue;
            }
        }

        public override object Denominator => _opportunities;

        public override object Clone()
        {
            // Returns a fresh instance whose counters are zero.
            return new StatFreeplayAggressionPercentage();
        }
    }
}
