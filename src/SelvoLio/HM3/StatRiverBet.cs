/*
 * Measures how often the player bets the river, out of river bets plus river checks. Each hand
 * adds to at most one of two atomic counters, and the bet counter takes the hand when both flags
 * are set. Value turns the counters into a fraction, and Denominator reports the total of both.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBet : StatBase
    {
        /// <summary>
        /// Hands with BetRiver set.
        /// </summary>
        private int _count;
        /// <summary>
        /// Hands with CheckRiver set but BetRiver not set.
        /// </summary>
        private int _countCheckOnRiver;
        
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Because of the else-if, a hand flagged as both a bet and a check is counted once, as
            // a bet.
            if (playerhand.BetRiver)
            {
                Interlocked.Increment(ref _count);
            }
            else if (playerhand.CheckRiver)
            {
                Interlocked.Increment(ref _countCheckOnRiver);
            }
        }



        
        
        public override string Header
        {
            get { return "WB R"; }
        }

        public override string SearchTerms
        {
            get { return "River turn wtsd wonontur wwsfturn bet wb betupdateonturn bet turn percentage bet rv wb betrv betupdateonRV betwhencheckedtoturn stats river betriver"; }
        }

        public override string UserStatname
        {
            get { return "Number of times I bet on the river"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.River; }
        }

        public override string NumericalSortKey1
        {
            get { return "#.##"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "% Wtsd that betriver or didn't bet river"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Number of times I bet on the river. Bets count: " + _count + ", Check bet count: " +
                       _countCheckOnRiver;
            }
        }

        public override Object Value
        {
            get
            {
                // For example, 2 bets and 6 checks give 2 / 8 = 0.25. With neither it returns
                // decimal.MinValue instead of dividing by zero.
                return (_count + _countCheckOnRiver) > 0 ? ((decimal)_count * 1.0m / (_count + _countCheckOnRiver)) : decimal.MinValue;
            }
        }

        public override Object Denominator
        {
            // Sum of both counters, which matches the divisor in Value.
            get { return (_count + _countCheckOnRiver); }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override Object Clone()
        {
            // New instance with both counters at zero.
            return new StatRiverBet();
        }



    }
}
