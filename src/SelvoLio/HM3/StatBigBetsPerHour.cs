/*
 * Estimates the player's winnings in big bets per hour of play. Each hand's time is reduced to a
 * two-minute slot number, and distinct slots are collected in a list, so the slot count
 * approximates playing time. Winnings in big bets are summed with a compare-and-swap loop. Value
 * divides that sum by the hours implied by the slot count. Duplicate detection only looks at
 * recently added slots, which is why the stat declares that it needs hands in time order.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBigBetsPerHour : StatBase
    {
        // Fields
        private List<int> _HandsToCheck;
        private double _ResultSum;

        // Constructors
        public StatBigBetsPerHour()
        {
            this._HandsToCheck = new List<int>();
        }

        // Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            int index;
            // DateTime ticks are 100 nanoseconds, so 1,200,000,000 ticks is 120 seconds. Hands
            // within the same two-minute window therefore share a slot.
            int timeSlot = Convert.ToInt32(playerhand.HandDateTime.Ticks / 1200000000L);
            bool found = false;
            int checkedCount = 0;
            try
            {
                // The scan runs backward from the newest slot and stops after five entries. A slot
                // that only matches an older entry is added again, but with hands in time order a
                // repeated slot is normally the last one.
                for (index = this._HandsToCheck.Count; index > 0; index--)
                {
                    checkedCount++;
                    if (checkedCount > 5)
                    {
                        break;
                    }
                    int existingSlot = this._HandsToCheck[index - 1];
                    if (existingSlot == timeSlot)
                    {
                        found = true;
                        break;
                    }
                }
                // A slot not found among the recent entries is appended. Exceptions from the scan
                // or the add are caught and ignored, and the winnings below are still added.
                if (!found)
                {
                    try
                    {
                        this._HandsToCheck.Add(timeSlot);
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
            do
            {
                oldSum = this._ResultSum;
                // Net big blinds halved give big bets. The loop retries whenever another thread
                // changed the sum after it was read.
                newSum = oldSum + Convert.ToDouble(playerhand.NetBigBlindsWon / 2m);
            } while (oldSum != Interlocked.CompareExchange(ref this._ResultSum, newSum, oldSum));
        }

        // Properties
        public override string Header
        {
            get
            {
                return "BB/h";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "BB_PER_HOUR";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BB/h";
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
                return "02";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Number of big blinds won per hour";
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
                if (this._HandsToCheck.Count > 0)
                {
                    // The slot count divided by 30.0 gives hours, since there are thirty
                    // two-minute slots per hour. For example, 45 slots is 1.5 hours, so a sum of 6
                    // big bets gives 4 per hour.
                    return (decimal)_ResultSum / ((decimal)_HandsToCheck.Count / new Decimal(300, 0, 0, false, 1));
                }
                // With no slots recorded it returns decimal zero.
                return new Decimal(0);
            }
        }

        public override object Denominator
        {
            get
            {
                // The denominator is always decimal 1.0, not a hand or slot count.
                return new Decimal(10, 0, 0, false, 1);
            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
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
                // Declaring time order matters because the five-entry duplicate check relies on
                // hands arriving chronologically.
                return true;
            }
        }

        // Methods
        public override object Clone()
        {
            // The clone starts with an empty slot list and a zero sum.
            return new StatBigBetsPerHour();
        }
    }
}
