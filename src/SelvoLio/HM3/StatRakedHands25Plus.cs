/*
 * Counts cash-game hands whose AccurateRakeAmount reaches 0.25. ProcessPlayerHand raises a single
 * shared counter atomically, so concurrent hand processing is allowed. The count is exposed
 * through Value and MouseOverText and summed across instances.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRakedHands25Plus : StatBase
    {
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get { return StatCashTourneyFilter.CashOnly; }
        }

        /// <summary>
        /// Qualifying-hand count, changed only by Interlocked.Increment.
        /// </summary>
        private int _count;

        
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Inclusive threshold: 0.25 counts and 0.24 does not. The rake is the only property
            // examined, and the comparison uses decimal.
            if (playerhand.AccurateRakeAmount >= (decimal) 0.25)
            {
                Interlocked.Increment(ref _count);
            }
        }



        
        
        public override string Header
        {
            get { return "Hands $0.25+ RBOW"; }
        }

        public override string SearchTerms
        {
            get { return "hands rake rbow units unit number#.### winning amount money cash hm3 holdem manager holdem-manager"; }
        }

        public override string UserStatname
        {
            get { return "Number of hands in which my rake has been over $0.25 and I won money"; }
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
            get { return "Number of hands in which my rake has been over $0.25 and I won money"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Number of hands in which my rake has been over $0.25 and I won money. Count: " + _count;
            }
        }

        public override Object Value
        {
            // Returns the boxed int count, which is 0 when no hand has qualified yet.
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
        /// New instance with its count at zero; the current count is not copied.
        /// </summary>
        public override Object Clone()
        {
            return new StatRakedHands25Plus();
        }



    }
}
