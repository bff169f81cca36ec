/*
 * Counts cash-game hands whose AccurateRakeAmount is at least 2.00. ProcessPlayerHand bumps one
 * shared counter atomically, so hands can be fed from several threads. Value and MouseOverText
 * show the count, and instances are combined by summing.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRakedHands200Plus : StatBase
    {
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get { return StatCashTourneyFilter.CashOnly; }
        }

        /// <summary>
        /// Number of qualifying hands seen so far; it is only ever written through
        /// Interlocked.Increment.
        /// </summary>
        private int _count;

        
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The test is inclusive, so a rake of exactly 2.00 counts and 1.99 does not. Only the
            // rake amount is examined, and the comparison is done in decimal.
            if (playerhand.AccurateRakeAmount >= (decimal) 2.00)
            {
                Interlocked.Increment(ref _count);
            }
        }



        
        
        public override string Header
        {
            get { return "Hands $2.00+ RBOW"; }
        }

        public override string SearchTerms
        {
            get { return "hands rake rbow units unit number#.### winning amount money cash hm3 holdem manager holdem-manager"; }
        }

        public override string UserStatname
        {
            get { return "Number of hands in which my rake has been over $2.00 and I won money"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            get { return "$a/b$;1;number;-number;default;0"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Number of hands in which my rake has been over $2.00 and I won money"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Number of hands in which my rake has been over $2.00 and I won money. Count: " + _count;
            }
        }

        public override Object Value
        {
            // Boxed int count, which is 0 rather than a sentinel when no hand qualified.
            get { return _count; }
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
            get { return StatDataTypes.Count; }
        }

        /// <summary>
        /// Fresh instance with its count at zero; the existing count is not copied.
        /// </summary>
        public override Object Clone()
        {
            return new StatRakedHands200Plus();
        }



    }
}
