/*
 * Measures how often a player who acted on the flop made an aggressive action there. Each hand
 * that saw the flop and has a non-empty flop action string adds one opportunity. It also adds one
 * aggressive count if that string contains an R or a B. Value divides the two counts and
 * Denominator exposes the opportunity count. Interlocked increments keep concurrent calls from
 * losing updates.
 */
using System;
using HoldemHand;


namespace SelvoLio.HM3
{
    public class StatFlopAggPct : StatBase
    {
        private int _FlopAggPcts = 0;
        private int _Total_FlopActions = 0;
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
                    // Hands that saw the flop but recorded no flop action are skipped, so they
                    // don't lower the rate.
                    if (playerhand.SawFlop && playerhand.FlopActionsString.Length > 0)
                    {
                        System.Threading.Interlocked.Increment(ref _Total_FlopActions);

                        // Contains is case-sensitive and only checks presence. A string with
                        // several R or B letters still counts once, and lowercase letters never
                        // match.
                        if (playerhand.FlopActionsString.Contains("R") || playerhand.FlopActionsString.Contains("B"))
                        {                            
                            System.Threading.Interlocked.Increment(ref _FlopAggPcts);
                        }
                    }
        }

        public override string Header
        {
            get 
            {
                return "Flop Agg%";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Agg%";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Flop Aggression percentage";
            }
        }

        public override StatCategories Category
        {
            get 
            {
                return StatCategories.Aggression;
            }
        }

        public override string NumericalSortKey1
        {
            get 
            {
                return "200";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop aggression frequency";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "# flops where you took an agg step or beted (" + _Total_FlopActions.ToString() + ") times across.  Agg % (" + _FlopAggPcts.ToString();
            }
        }

        public override System.Object Value
        {
            get
            {
                // Example: 12 aggressive flops out of 40 gives 0.3. With no counted flops,
                // decimal.MinValue is returned instead of dividing by zero.
                if (_Total_FlopActions > 0)
                    return (decimal)_FlopAggPcts * 1.0M / (decimal)_Total_FlopActions;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Reports the raw opportunity count as an int, not the rate.
                return _Total_FlopActions;
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // The clone starts with both counters at zero.
            return new SelvoLio.HM3.StatFlopAggPct();
        }
    }
}
