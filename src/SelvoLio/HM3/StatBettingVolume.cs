/*
 * Tracks how much money passes through a player's hands. It keeps a decimal total of winnings from
 * hands won, a total of losses from the rest, and a count of all hands. ProcessPlayerHand sends
 * each hand's net result into one of the two totals and counts the hand. Value combines the totals
 * into an average absolute amount per hand, and the remaining properties are fixed labels and
 * settings.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM3
{
    public class StatBettingVolume : StatBase
    {
        // Fields
        private Decimal _AmountLostTotal;
        private Decimal _AmountWonTotal;
        /// <summary>
        /// _AmountWonTotal only receives positive results and _AmountLostTotal only zero or
        /// negative ones, so the lost total never rises above zero. _HandCountAll counts every
        /// processed hand.
        /// </summary>
        private int _HandCountAll;

        // Constructors
        public StatBettingVolume()
        {
            // Both totals start at decimal zero with a scale of one decimal place.
            this._AmountLostTotal = new Decimal(0, 0, 0, false, 1);
            this._AmountWonTotal = new Decimal(0, 0, 0, false, 1);
        }

        // Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A net result of exactly zero takes the lost branch, which leaves that total
            // unchanged but still counts the hand.
            if (playerhand.NetAmountWon > new Decimal(0))
            {
                this._AmountWonTotal += playerhand.NetAmountWon;
                Interlocked.Increment(ref this._HandCountAll);
            }
            else
            {
                this._AmountLostTotal += playerhand.NetAmountWon;
                Interlocked.Increment(ref this._HandCountAll);
            }
        }

        // Properties
        public override string Header
        {
            get
            {
                return "Bet Vol";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "NetPot POT_VOLUME BetVol";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Betting volume";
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
                return "01";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "How much money player puts in the pot and how much he wins";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // Adding the two totals gives the net result across all hands, which differs from
                // the absolute volume that Value reports.
                return "Player has put and has won " + (_AmountWonTotal + _AmountLostTotal).ToString() + " over " + _HandCountAll.ToString() + " hands";
            }
        }

        public override object Value
        {
            get
            {
                if (_HandCountAll > 0)
                {
                    // Multiplying the lost total by decimal -1.0 makes it positive, so the
                    // numerator is the sum of absolute results. For example, 30 won and -10 lost
                    // over 4 hands gives (10 + 30) / 4 = 10. The decimal is converted to double
                    // before the division.
                    return (double)(_AmountLostTotal * new Decimal(10, 0, 0, true, 1) + _AmountWonTotal) / _HandCountAll;
                }
                // With no hands it returns 0 as a double rather than Decimal.MinValue.
                return 0d;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._HandCountAll;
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
            // The clone starts with zero totals and a zero hand count.
            return new StatBettingVolume();
        }
    }
}
