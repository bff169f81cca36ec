using System;
using System.Collections.Generic;
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Estimates hands per hour by counting distinct two-minute buckets of hand time; thirty
    /// buckets make one hour.
    /// </summary>
    public class StatHandsPerHour : StatBase
    {
        List<int> timeBuckets;//List of unique 2-minute chunks. Number of unique chunks / 30 is the number of hours played. Number of hands / hours played is hands per hour.
        private double  handCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A tick is 100 ns, so 1,200,000,000 ticks is 120 seconds; hands in the same two
            // minutes share a bucket number.
            int minutebucket = Convert.ToInt32(playerhand.HandDateTime.Ticks / 1200000000L);//2 mins
            bool foundit = false;
            int limitpreventingbucketlistfromgrowingforevernamely5=0;
            try
            {
                // Scans backwards from the newest bucket and stops after five, so a bucket seen
                // earlier than the last five can be added again and counted twice.
                for (int i=timeBuckets.Count; i>0; i--)//find latest ones, presumably more relevant, so should answer faster
                {
                    limitpreventingbucketlistfromgrowingforevernamely5++;
                    // This is why the stat requires temporal order: with hands in time order, a
                    // repeated bucket is always among the most recent ones.
                    if (limitpreventingbucketlistfromgrowingforevernamely5 > 5) { break; }//only compare against the latest 5 buckets
                    if (timeBuckets[i - 1] == minutebucket) { foundit = true; break; }
                }

                if (!foundit) { try { timeBuckets.Add(minutebucket); } catch { } }
            }
            catch { }
            double start;
            double newval;
            // Lock-free increment: retry until no other thread changed the count between the read
            // and the swap.
            do
            {
                // Get the current count.
                start = handCount;
                // Calculate value to save.
                newval = start + 1 ;
            } while (start != Interlocked.CompareExchange(ref handCount, newval, start));


            return;
        }

        public override string Header
        {
            get { return StringTable.Get(247036); }
        }
        public override string SearchTerms
        {
            get { return StringTable.Get(247056); }
        }

        public override string UserStatname
        {
            get { return StringTable.Get(247036); }
        }

        public override StatCategories Category
        {
            get { return StatCategories.WinningsAndRake; }
        }
        public override string NumericalSortKey1
        {
            get { return StringTable.Get(107198); }
        }
        public override string HeaderMouseOverText
        {
            get { return StringTable.Get(247182); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get {
                // Hours played is bucket count / 30. Example: 90 hands over 45 buckets is 1.5
                // hours, giving 60 hands per hour. With no buckets the value is 0, not a division
                // error.
                return timeBuckets.Count == 0 ? 0 : (decimal)handCount / ((decimal)timeBuckets.Count / 30.0m);  }
        }
        public override object Denominator
        {
            get { return null; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Decimal; }
        }

        public override StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.Decimal;
            }
        }

        /// <summary>
        /// Requests hands in time order, which the five-bucket lookback depends on.
        /// </summary>
        public override bool RequiresTemporalOrder
        {
            get { return true; }
        }

        public override object Clone()
        {
            return new StatHandsPerHour();
        }
        public StatHandsPerHour()
        {
            //this is called whenever a new instance of a stat is instantiated. Do any initializations here.
            timeBuckets = new List<int>();
        }
    }
}
