/*
 * Tracks flop continuation-bet frequency: of the hands where a flop c-bet was possible, the share
 * where one was made. ProcessPlayerHand increments the opportunity count and, when the bet was
 * made, the made count. Value divides the two. Denominator, Aggregator and DataType describe how
 * the result is combined and shown.
 */
using System;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFlopCBet : StatBase
    {
        private int _FCB_Denominator = 0;
        private int _FCB_Numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
                    // Only hands flagged as c-bet possible enter the base. A hand flagged as made
                    // but not as possible is ignored entirely.
                    if (playerhand.FlopContinuationBetPossible)
                    {
                        // Interlocked.Increment keeps counts from being lost when hands are
                        // processed concurrently.
                        System.Threading.Interlocked.Increment(ref _FCB_Denominator);

                        if (playerhand.FlopContinuationBetMade)
                        {
                            System.Threading.Interlocked.Increment(ref _FCB_Numerator);
                        }                        
                    }
        }

        public override string Header
        {
            get 
            {
                return "Flop CB%";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FCB";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Flop C-Bet % (continuation bet flop)";
            }
        }

        public override StatCategories Category
        {
            get 
            {
                return StatCategories.ContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            get 
            {
                return "253";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-Bet % (continuation bet flop)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop C-Bet (" + _FCB_Denominator.ToString() + ") opps across.  Scores for FCB% (" + _FCB_Numerator.ToString();
            }
        }

        public override System.Object Value
        {
            get
            {
                // Example: 15 c-bets out of 20 chances gives 0.75. With no chances,
                // decimal.MinValue is returned instead of dividing by zero.
                if (_FCB_Denominator > 0)
                    return (decimal)_FCB_Numerator * 1.0M / (decimal)_FCB_Denominator;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Exposes the raw opportunity count rather than the rate.
                return _FCB_Denominator;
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
            // The clone starts with empty counters.
            return new SelvoLio.HM3.StatFlopCBet();
        }
    }
}
