/*
 * Computes a ratio of two unopened preflop-raise rates: the button rate divided by the
 * early-position rate. ProcessPlayerHand runs once per hand and updates up to two counter pairs,
 * one per position, while Value, Denominator and MouseOverText only read those counters
 * afterwards. Clone returns a fresh instance whose counters all start at zero, so counts are never
 * carried over to the copy.
 */
using System;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatEAUOPFRBTNUOPFR : StatBase
    {
        /// <summary>
        /// Opportunity and raise counts for each position; a numerator is only incremented right
        /// after its own denominator, so it can never exceed it.
        /// </summary>
        private int _EA_UOPFR_Denominator = 0;
        private int _EA_UOPFR_Numerator = 0;
        private int _BTN_UOPFR_Denominator = 0;
        private int _BTN_UOPFR_Numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
                // Hands that face earlier action, or whose stacks rule out a raise, are dropped
                // here, so they affect neither rate.
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened && !playerhand.NoPfrPossibleDueToStackSizes)
                {
                    if (playerhand.Position == PositionType.EarlyPosition)
                    {
                        // Interlocked.Increment keeps counts from being lost if several hands are
                        // processed at once on different threads.
                        System.Threading.Interlocked.Increment(ref _EA_UOPFR_Denominator);
                        if (playerhand.DidPfr)
                            System.Threading.Interlocked.Increment(ref _EA_UOPFR_Numerator);
                    }

                    // This is a separate check rather than an else branch, but a hand has only one
                    // position, so at most one pair moves per hand.
                    if (playerhand.Position == PositionType.Button)
                    {
                        System.Threading.Interlocked.Increment(ref _BTN_UOPFR_Denominator);
                        if (playerhand.DidPfr)
                            System.Threading.Interlocked.Increment(ref _BTN_UOPFR_Numerator);
                    }
                }
        }

        
        public override string Header
        {
            get 
            {
                return "Preflop EA:BTN";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "EA:BTN UOPFR";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "E.A. unopened pfr to BTN unopened pfr";
            }
        }

        public override StatCategories Category
        {
            get 
            {
                return StatCategories.General;
            }
        }

        public override string NumericalSortKey1
        {
            get 
            {
                return "005";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Preflop: E.A. unopened pfr to BTN unopened pfr";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "NOTE: Based on unopenned pots and those where stack sizes allow for a pfr. EA UOPFR Scores: (" + _EA_UOPFR_Denominator.ToString() + ":" + _EA_UOPFR_Numerator.ToString() + ") BTN UOPFR Scores: (" + _BTN_UOPFR_Denominator.ToString() + ":" + _BTN_UOPFR_Numerator.ToString();
            }
        }

        public override System.Object Value
        {
            get
            {
                // Example: the button raised 40 of 100 and early position raised 10 of 100, giving
                // 0.4 / 0.1. The small added epsilons pull the result just under 4, to about
                // 3.9996.
                if (_BTN_UOPFR_Denominator > 0 && _EA_UOPFR_Denominator > 0 && _EA_UOPFR_Numerator > 0)
                {
                    return (decimal)_BTN_UOPFR_Numerator * 1.0M / ((decimal)_BTN_UOPFR_Denominator + .00001M) / (((decimal)_EA_UOPFR_Numerator * 1.0M / ((decimal)_EA_UOPFR_Denominator + .00001M)) + .00001M);
                }
                else if (_BTN_UOPFR_Denominator > 0 && _EA_UOPFR_Denominator > 0 && _EA_UOPFR_Numerator == 0)
                {
                    return double.NaN;
                }
                else
                    return 0;
            }
        }

        public override object Denominator
        {
            get
            {
                // Returns the early-position raise rate plus an epsilon. With no early-position
                // hands this gives 0.00001 rather than a division-by-zero error.
                return ((decimal)_EA_UOPFR_Numerator * 1.0M / ((decimal)_EA_UOPFR_Denominator + .00001M) + .00001M);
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
                return StatDataTypes.Decimal;
            }
        }

        public override object Clone()
        {
            return new SelvoLio.HM3.StatEAUOPFRBTNUOPFR();
        }
    }
}
