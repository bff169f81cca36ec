/*
 * Estimates big bets won per hour. It sums each hand's result in big bets and measures playing
 * time as the number of distinct time slots in which hands occurred. ProcessPlayerHand maps the
 * hand's timestamp to a slot number, records new slots and adds the hand's big bets. Value divides
 * the total by the slot count converted to hours. RequiresTemporalOrder returns true because the
 * slot lookup only checks the last five recorded slots.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatBigBetsPerHour : StatBase
    {
        /// <summary>
        /// Distinct slot numbers in the order first seen. Its Count stands in for the time played.
        /// </summary>
        private List<int> timeSlots;

        private double totalBigBets;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Integer division puts all timestamps whose Ticks fall in the same 1,200,000,000-tick
            // window into the same slot.
            int timeSlot = System.Convert.ToInt32(playerhand.HandTimestamp.Ticks / 1200000000L);
            bool found = false;
            try
            {
                int checkedCount = 0;
                // The loop scans backward from the newest slot and stops after comparing five
                // entries. A slot is therefore treated as new if it is not among the last five.
                // With hands in time order, a repeat of the current slot sits at the end of the
                // list.
                for (int i = this.timeSlots.Count; i > 0; i--)
                {
                    checkedCount++;
                    if (checkedCount > 5)
                    {
                        break;
                    }
                    if (this.timeSlots[i - 1] == timeSlot)
                    {
                        found = true;
                        break;
                    }
                }
                // An unseen slot is appended even when it is not adjacent to the previous one, so
                // gaps between sessions add no time.
                if (!found)
                {
                    try
                    {
                        this.timeSlots.Add(timeSlot);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            double oldSum;
            double newSum;
            // This is the same compare-and-swap retry used as a lock-free add for double. Dividing
            // NetBigBlindsWon by 2 converts big blinds to big bets.
            do
            {
                oldSum = this.totalBigBets;
                newSum = oldSum + decimal.ToDouble(playerhand.NetBigBlindsWon / new decimal(2, 0, 0, false, 0));
            }
            while (oldSum != System.Threading.Interlocked.CompareExchange(ref this.totalBigBets, newSum, oldSum));
        }

        public override string Header
        {
            get
            {
                return "B%30";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Big Bets / Hour";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "B%30";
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
                return "0024-100";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Number of Big Bets per Hour (estimated)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        public override object Value
        {
            get
            {
                // The decimal (300,0,0,false,1) is 30.0, so 30 slots count as one hour. For
                // example, 60 slots and 12 big bets give 12 / (60 / 30.0) = 6. With no slots the
                // result is 0.
                return (this.timeSlots.Count == 0) ? new decimal(0, 0, 0, false, 0) : ((decimal)this.totalBigBets / ((decimal)this.timeSlots.Count / new decimal(300, 0, 0, false, 1)));
            }
        }

        public override object Denominator
        {
            get
            {
                // Always 1.0, whatever number of hands or slots was processed.
                return new decimal(10, 0, 0, false, 1);
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                // No averaging is applied, unlike the per-hand ratio stats.
                return StatAggregators.None;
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

        public override bool RequiresTemporalOrder
        {
            get
            {
                return true;
            }
        }

        public override object Clone()
        {
            return new StatBigBetsPerHour();
        }

        public StatBigBetsPerHour()
        {
            this.timeSlots = new List<int>();
        }
    }
}
