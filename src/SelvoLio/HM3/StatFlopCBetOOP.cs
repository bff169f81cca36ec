/*
 * Measures the flop continuation-bet rate for hands where the player was out of position on the
 * flop. The counting matches the plain flop c-bet stat, but with an extra position filter, so its
 * hands are a subset of those that stat counts. Counters are updated with Interlocked, and Value
 * divides made bets by chances.
 */
using System;
using HoldemHand;

namespace SelvoLio.HM3
{
    public class StatFlopCBetOOP : StatBase
    {
        private int _FCBOOP_Denominator = 0;
        private int _FCBOOP_Numerator = 0;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // In-position opportunities are excluded from both counters, so they have no effect on
            // this rate at all.
            if (playerhand.FlopContinuationBetPossible && !playerhand.InPositionOnFlop)
            {
                System.Threading.Interlocked.Increment(ref _FCBOOP_Denominator);

                // The made check only happens inside the filtered block, so the numerator can
                // never exceed the denominator.
                if (playerhand.FlopContinuationBetMade)
                {
                    System.Threading.Interlocked.Increment(ref _FCBOOP_Numerator);
                }                                              
            }
        }

        public override string Header
        {
            get 
            {
                return "Flop CB% (OOP)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "FCBOOP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Flop C-Bet % OOP";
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
                return "254";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Flop C-Bet % (continuation bet flop result) OOP";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Flop C-Bet (" + _FCBOOP_Denominator.ToString() + ") opps across.  Scores for FCB% (" + _FCBOOP_Numerator.ToString();
            }
        }

        public override System.Object Value
        {
            get
            {
                // Example: 6 c-bets out of 10 out-of-position chances gives 0.6. With no chances,
                // decimal.MinValue is returned.
                if (_FCBOOP_Denominator > 0)
                    return (decimal)_FCBOOP_Numerator * 1.0M / (decimal)_FCBOOP_Denominator;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                // Raw out-of-position opportunity count, not the rate.
                return _FCBOOP_Denominator;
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
            // The new instance starts at zero rather than copying this one's counts.
            return new SelvoLio.HM3.StatFlopCBetOOP();
        }
    }
}
