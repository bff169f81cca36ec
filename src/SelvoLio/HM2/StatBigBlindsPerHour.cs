/*
 * Estimates big blinds won per hour of play by splitting hand timestamps into two-minute slots,
 * treating the number of distinct slots as time played, and dividing the summed NetBigBlindsWon by
 * it. ProcessPlayerHand maps each hand to a slot number and appends it to m_UniqueHours when it is
 * not among the five most recently added entries. It then adds the hand's big blinds to a double
 * total through a compare-exchange loop. Because only the last five entries are searched, slots
 * are counted once only when hands arrive in time order, which RequiresTemporalOrder reports.
 * Value turns the slot count into hours by dividing by 30, and the constructor creates the list
 * that Clone's new instance also gets.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;

namespace SelvoLio.HM2
{
    public class StatBigBlindsPerHour : StatBase
    {
        /// <summary>
        /// Each entry is a two-minute slot number in the order first seen; Count / 30 gives hours.
        /// </summary>
        private List<int> m_UniqueHours;
        /// <summary>
        /// Running total of NetBigBlindsWon, kept as a double for the atomic compare-exchange
        /// update.
        /// </summary>
        private double m_pfBigBlindsWon = 0.0;


        /// <summary>
        /// The slot is the timestamp's Ticks divided by 1,200,000,000, which is 120 seconds at
        /// 10,000,000 ticks per second. Times 0:00:30 and 0:01:50 share slot 0, while 0:02:10 falls
        /// in slot 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            //
            // 1200000000 == ticks in two minutes
            int hourtouse = Convert.ToInt32(playerhand.HandTimestamp.Ticks / 1200000000L);

            var found = false;
            //
            // Speed up operation by checking only the 5 most recent. 

            const int chkCount = 5;
            // Counts entries inspected. The loop walks from the newest entry backward and stops
            // after five.
            int cnt = 0;
            // Any exception from the slot bookkeeping is discarded, and the big-blind sum below
            // still runs.
            try
            {
                // With time-ordered input the newest entries hold the current slot, so a short
                // tail finds repeats. A slot last seen more than five additions back would be
                // added again.
                for (int index = m_UniqueHours.Count; index > 0; index--)
                {
                    cnt++;
                    if (cnt > chkCount)
                    {
                        break;
                    }

                    var item = m_UniqueHours[index - 1];
                    if (item == hourtouse)
                    {
                        found = true;
                        break;
                    }
                }
                // A slot not found among the inspected entries is treated as new time played.
                if (!found)
                {
                    try
                    {
                        m_UniqueHours.Add(hourtouse);
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }

            {
                // Same read, compute, compare-exchange retry as a lock-free add. The decimal
                // NetBigBlindsWon is converted to double first.
                double orig, newVal;
                do
                {
                    orig = m_pfBigBlindsWon;
                    newVal = orig + decimal.ToDouble(playerhand.NetBigBlindsWon);
                }
                while (orig != System.Threading.Interlocked.CompareExchange(ref m_pfBigBlindsWon, newVal, orig));
            }
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BB/hr"; }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BBperhour"; }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "BB/hr"; }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.WinningsAndRake; }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "P"; }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Big blinds per table hour"; }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            // Example: 45 distinct slots make 1.5 hours, so 30 big blinds give 20m. With no slots
            // the result is decimal 0, not -1.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (m_UniqueHours.Count == 0 ? 0 : (decimal)this.m_pfBigBlindsWon / ((decimal)m_UniqueHours.Count / (decimal)30) ); }
        }

        public override object Denominator
        {
            // Denominator is a constant 1.0m, and Aggregator is None, so this stat exposes no hand
            // count as its sample size.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 1.0m; }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.None; }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.ColoredDecimal; }
        }

        public override StatSortComparers SortComparer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatSortComparers.Decimal; }
        }

        /// <summary>
        /// True because the five-entry search in ProcessPlayerHand counts slots correctly only for
        /// hands fed in timestamp order.
        /// </summary>
        public override bool RequiresTemporalOrder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return true; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatBigBlindsPerHour();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatBigBlindsPerHour()
            : base()
        {
            // Clone goes through this constructor, so every copy starts with its own empty slot
            // list.
            m_UniqueHours = new List<int>();
        }
    }

}
