/*
 * Measures how often a flop continuation bet succeeded. The base is the c-bets the player actually
 * made, not the chances to make one. ProcessPlayerHand counts each made c-bet and, separately,
 * those flagged as successful. Value divides successes by c-bets made.
 */
using System;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFlopCBetSuccess : StatBase
    {
        private int _FCBS_Denominator = 0;
        private int _FCBS_Numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
                    // Hands without a made c-bet are skipped, so a success flag on such a hand is
                    // never counted.
                    if (playerhand.FlopContinuationBetMade)
                    {
                        // Interlocked.Increment keeps the counts consistent if hands are fed in
                        // from several threads.
                        System.Threading.Interlocked.Increment(ref _FCBS_Denominator);

                        if (playerhand.FlopContinuationBetSuccess)
                        {
                            System.Threading.Interlocked.Increment(ref _FCBS_Numerator);
                        }                    
                    }
        }

        public override string Header
        {
            get
            {
                return "Flop CBS%";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FCBS";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Flop C-Bet success %";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.CBetSuccess;
            }
        }

        public override string NumericalSortKey1
        {
            get 
            {
                return "255";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-Bet % (went unchallenged and stayed in pot heads-up)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop C-Bet Success (" + _FCBS_Denominator.ToString() + ") opps across.  Scores for FCBS% (" + _FCBS_Numerator.ToString();
            }
        }

        public override System.Object Value
        {
            get
            {
                // Example: 9 successes out of 12 c-bets gives 0.75. With no c-bets,
                // decimal.MinValue is returned instead of dividing by zero.
                if (_FCBS_Denominator > 0)
                    return (decimal)_FCBS_Numerator * 1.0M / (decimal)_FCBS_Denominator;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Returns the number of c-bets made, which is the base of the rate.
                return _FCBS_Denominator;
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
            // The clone starts with zero counts.
            return new SelvoLio.HM3.StatFlopCBetSuccess();
        }
    }
}
