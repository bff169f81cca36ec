/*
 * Averages the size of a player's per-hand results regardless of sign by keeping winning and
 * losing net amounts in separate sums. ProcessPlayerHand routes each hand into one sum and counts
 * it. Value flips the losing sum positive and divides the total by the hand count.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    // BettingVolume Stat
    public class StatBettingVolume : StatBase
    {
        /// <summary>
        /// Sum of positive NetAmountWon values.
        /// </summary>
        private decimal amountWon;

        /// <summary>
        /// Sum of zero or negative NetAmountWon values, so it is never above zero.
        /// </summary>
        private decimal amountLost;

        private int hands;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A break-even hand with a net of 0 falls to the losing branch. Adding zero changes no
            // sum, but the hand is still counted.
            if (playerhand.NetAmountWon > new decimal(0))
            {
                amountWon += playerhand.NetAmountWon;
                System.Threading.Interlocked.Increment(ref hands);
                return;
            }
            amountLost += playerhand.NetAmountWon;
            System.Threading.Interlocked.Increment(ref hands);
        }

        public override string Header
        {
            get
            {
                return "BettingVolume";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "bet win amountbettingvolume";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Betting Volume $";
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
                return "0012-100";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Average total amount won on EITHER winning or losing hands.";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Adding the two sums gives the net result, not the sum of magnitudes that Value
                // uses.
                return "Total Amount bet : " + (amountWon + amountLost).ToString() + "\rTotal Hands : " + hands.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Multiplying by the decimal -1.0 makes the losses positive. A win of 5 on one
                // hand and -3 on another gives (-3 × -1.0 + 5) / 2 = 4.0 as a double. With no
                // hands the result is 0.
                return hands > 0 ? (double)(amountLost * new decimal(10, 0, 0, true, 1) + amountWon) / hands : 0d;
            }
        }

        public override object Denominator
        {
            get
            {
                return hands;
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
            return new StatBettingVolume();
        }

        /// <summary>
        /// Both sums start at 0.0 with scale 1, so decimal results built from them print with at
        /// least one decimal place. For example, a total of 5 prints as 5.0.
        /// </summary>
        public StatBettingVolume()
        {
            this.amountWon = new decimal(0, 0, 0, false, 1);
            this.amountLost = new decimal(0, 0, 0, false, 1);
        }
    }
}
