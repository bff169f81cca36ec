/*
 * Sums, in dollars, the rake of cash-game hands where the player's net result is positive.
 * ProcessPlayerHand may run on several threads at once, so the running total lives in one double
 * field that is changed only through a compare-and-swap loop. Value, MouseOverText and the Sum
 * aggregator expose that total as a currency amount.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRakeOnWinningsHands : StatBase
    {
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get { return StatCashTourneyFilter.CashOnly; }
        }

        /// <summary>
        /// Running rake total in dollars, shared by every call to ProcessPlayerHand; it starts at
        /// zero.
        /// </summary>
        private Double _rake;
        
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands with zero or negative net winnings add nothing to the total.
            if (playerhand.NetAmountWon > 0)
            {
                Double oldValue;
                Double newValue;

                // Interlocked has no Add for doubles, so the addition is retried: read the total,
                // add the rake, and store the result only if no other thread changed the total in
                // between. For example, 150 cents turns a total of 2.5 into 4.0.
                do
                {
                    oldValue = _rake;
                    newValue = oldValue + (playerhand.RakeAmountInCents / 100d);
                }
                while (oldValue != Interlocked.CompareExchange(ref _rake, newValue, oldValue));
            }
        }



        
        
        public override string Header
        {
            get { return "Rake on winning hands"; }
        }

        public override string SearchTerms
        {
            get { return "hands rake rbow units unit number#.### winning amount money cash hm3 holdem manager holdem-manager"; }
        }

        public override string UserStatname
        {
            get { return "the amount of rake on hands in which I won money"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            get { return "$a/b$"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "the amount of rake on hands in which I won money"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Rake amount on hands where I won money. Current value: " + _rake;
            }
        }

        public override Object Value
        {
            get { return _rake; }
        }

        public override Object Denominator
        {
            get { return null; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Currency; }
        }

        /// <summary>
        /// Returns a new instance with a zero total; the rake collected so far is not carried over.
        /// </summary>
        public override Object Clone()
        {
            return new StatRakeOnWinningsHands();
        }



    }
}
