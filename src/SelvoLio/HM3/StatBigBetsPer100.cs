/*
 * Computes the player's result in big bets per 100 hands, where a big bet is two big blinds.
 * ProcessPlayerHand counts each hand and adds its net win, converted to big bets, into a double
 * sum. Interlocked offers no add for double, so the sum is updated with a compare-and-swap loop.
 * Value scales the sum to a rate per 100 hands.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBigBetsPer100 : StatBase
    {
        // Fields
        private Double _ResultSum;
        private int _HandCount;

        // Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            Interlocked.Increment(ref this._HandCount);
            double oldSum;
            double newSum;
            // The loop re-reads the sum and retries whenever another thread changed it between the
            // read and CompareExchange, so no addition is lost.
            do
            {
                oldSum = this._ResultSum;
                // The net amount divided by the hand's big blind gives big blinds, which are then
                // halved into big bets. For example, winning 4.00 at a 0.50 big blind adds 4.0.
                newSum = oldSum + (double)playerhand.NetAmountWon / (double)playerhand.HandBigBlindSize / 2d;
            } while (oldSum != Interlocked.CompareExchange(ref this._ResultSum, newSum, oldSum));
        }

        public override object Clone()
        {
            // Returns a new instance with an empty sum and a zero hand count.
            return new StatBigBetsPer100();
        }

        // Properties
        public override string Header
        {
            get
            {
                return "BB/100";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "WON_BBS";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BB/100";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "00";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Number of big blinds won per 100 hands";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Shows the raw accumulated sum, formatted to two decimals, rather than the
                // per-100 rate.
                return "In " + _HandCount + " hands, player won " + _ResultSum.ToString("0.00") + " BB";
            }
        }

        public override object Value
        {
            get
            {
                if (this._HandCount > 0)
                {
                    // The sum times decimal 100.0, divided by the hand count. For example, a sum
                    // of 3 over 60 hands gives 5.0.
                    return (decimal)_ResultSum * new Decimal(1000, 0, 0, false, 1) / (decimal)_HandCount;
                }
                // With no hands it returns Decimal.MinValue instead of dividing by zero.
                return Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._HandCount;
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
                return StatDataTypes.ColoredDecimal;
            }
        }

        public override StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.Decimal;
            }
        }
    }
}
