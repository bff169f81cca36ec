/*
 * Measures how often a player folds when facing a raise on the flop. Each hand flagged as facing a
 * flop raise adds an opportunity, and each of those where the player folded adds to the fold
 * count. Value returns folds divided by opportunities, so a higher value means folding more often,
 * despite what the header text suggests.
 */
using System;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFlopvsRaiseFold : StatBase
    {
        private int _FlopvsRaiseFoldOPPS = 0;
        private int _FlopvsRaiseFold = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {            
            // Only hands facing a flop raise count. A fold flag on any other hand is ignored
            // because it is checked only inside this block.
            if (playerhand.FlopFacingRaise)
            {
                // Interlocked.Increment prevents lost updates under concurrent processing.
                System.Threading.Interlocked.Increment(ref _FlopvsRaiseFoldOPPS);
                if (playerhand.FlopFacingRaiseFold)
                {
                    System.Threading.Interlocked.Increment(ref _FlopvsRaiseFold);
                }
            }
        }      

        public override string Header
        {
            get 
            {
                return "Flop v AF";
            }
        }

        public override string SearchTerms
        {
            get 
            {
                return "v AF";
            }
        }

        public override string UserStatname
        {
            get 
            {
                return "Flop vs. aggressive raise";
            }
        }

        public override StatCategories Category
        {
            get 
            {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            get 
            {
                return "143";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop vs. aggressive raise";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop vs. AF (" + _FlopvsRaiseFoldOPPS.ToString() + ") times across.  Scores for FvAF% (" + _FlopvsRaiseFold.ToString();
            }
        }

        public override System.Object Value
        {
            get
            {
                // Example: 3 folds out of 8 raises faced gives 0.375. With no raises faced,
                // decimal.MinValue is returned.
                if (_FlopvsRaiseFoldOPPS > 0)
                    return (decimal)_FlopvsRaiseFold * 1.0M / (decimal)_FlopvsRaiseFoldOPPS;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Number of flop raises faced, not the fold rate.
                return _FlopvsRaiseFoldOPPS;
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
            return new SelvoLio.HM3.StatFlopvsRaiseFold();
        }

    }
}
