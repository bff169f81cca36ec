/*
 * Measures how often a player goes all in preflop among playable hands. Each playable hand raises
 * AvailableForAllInCount, and those whose all-in street is Preflop also raise AllInPreflopCount.
 * Value divides the second count by the first. Both counters change only through
 * Interlocked.Increment, so hands can be processed from several threads.
 */
using SelvoLio.HM3;
using System.Threading;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatAllInPreflop : StatBase
    {
        int AllInPreflopCount = 0;
        int AvailableForAllInCount = 0;
        
        public override string Header
        {
            get { return "ALLIN PCT"; }
        }

        public override string SearchTerms
        {
            get { return "ALLIN OR SHOVE"; }
        }

        public override string UserStatname
        {
            get { return "All-In Preflop"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.AllInEquity; }
        }

        public override string NumericalSortKey1
        {
            get { return "D.90"; }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "All In Preflop (% of available hands you go all in)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Hand went all in preflop: " + 
                       AllInPreflopCount +
                       " Hand did not get all in preflop: " + AvailableForAllInCount.ToString();
            }
        }

        public override object Value
        {
            get { 
                // Example: 3 preflop all-ins in 60 playable hands give 0.05. With no playable
                // hands it returns decimal.MinValue instead of dividing by zero.
                return AvailableForAllInCount > 0 ? 
                            (decimal)AllInPreflopCount * 1.0M / (decimal)AvailableForAllInCount
                            : decimal.MinValue;}
        }

        public override object Denominator
        {
            get {
                // The playable-hand count is exposed as the denominator to go with the Average
                // aggregator.
                return AvailableForAllInCount;
            }
        }

        public override StatAggregators Aggregator
        {
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get {
                return StatDataTypes.Percentage;
            }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.IsHandPlayable) { return; }
            // Counted before the street check so every playable hand enters the denominator,
            // all-in or not; unplayable hands touch neither counter.
            Interlocked.Increment(ref AvailableForAllInCount);

            if (playerhand.StreetWentAllIn != StreetType.Preflop) { return; }

            

            Interlocked.Increment(ref AllInPreflopCount);
        }

        public override object Clone()
        {
            // A new instance starts with both counters at zero, so no counts carry over.
            return new StatAllInPreflop();
        }
    }
}
