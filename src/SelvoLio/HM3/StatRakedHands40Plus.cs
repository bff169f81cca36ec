/*
 * Counts cash-game hands whose AccurateRakeAmount is 0.40 or more. Every qualifying hand raises
 * one shared counter through Interlocked, so ProcessPlayerHand can be called from several threads.
 * Value reports the count, and the Sum aggregator adds counts together.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRakedHands40Plus : StatBase
    {
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get { return StatCashTourneyFilter.CashOnly; }
        }

        /// <summary>
        /// Number of hands that met the threshold; it is updated only atomically.
        /// </summary>
        private int _count;

        
        
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A rake of exactly 0.40 qualifies and 0.39 does not. No hand property other than the
            // rake is tested, and the comparison is made in decimal.
            if (playerhand.AccurateRakeAmount >= (decimal) 0.40)
            {
                Interlocked.Increment(ref _count);
            }
        }



        
        
        public override string Header
        {
            get { return "Hands $0.40+ RBOW"; }
        }

        public override string SearchTerms
        {
            get { return "hands rake rbow units unit number#.### winning amount money cash hm3 holdem manager holdem-manager"; }
        }

        public override string UserStatname
        {
            get { return "Number of hands in which my rake has been over $0.40 and I won money"; }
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
            get { return "Number of hands in which my rake has been over $0.40 and I won money"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Number of hands in which my rake has been over $0.40 and I won money. Count: " + _count;
            }
        }

        public override Object Value
        {
            // Boxed int count; it stays 0 until a hand qualifies.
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
        /// Returns a new instance whose count starts at zero instead of copying this one.
        /// </summary>
        public override Object Clone()
        {
            return new StatRakedHands40Plus();
        }



    }
}
