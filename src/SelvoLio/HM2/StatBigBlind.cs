/*
 * Reports, as text, the big blind size of the hands a player was seen in. ProcessPlayerHand
 * overwrites a single string with each hand's HandBigBlindSize. Value gives the size from the last
 * processed hand, or the empty string set in the constructor when no hand was processed.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;

namespace SelvoLio.HM2
{
    // BigBlind Stat
    public class StatBigBlind : StatBase
    {
        private string bigBlindSize;

        /// <summary>
        /// Builds a new list on each read, naming the three report types this stat is limited to.
        /// </summary>
        public override List<string> StatIncludeOnlyInReports
        {
            get
            {
                return new List<string>()
                {
                    "Ring",
                    "Tournament",
                    "Tournament O/B"
                };
            }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Nothing is combined across hands. With mixed stakes, only the last hand processed
            // counts, so the result depends on processing order.
            this.bigBlindSize = playerhand.HandBigBlindSize.ToString();
        }

        public override string Header
        {
            get
            {
                return "BigBlind";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "BIG BLIND BIG-BLIND";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "BigBlind";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0027-100";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Big Blind";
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
                return this.bigBlindSize;
            }
        }

        public override object Denominator
        {
            get
            {
                // Null, since a single stored value carries no sample count.
                return null;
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
                return StatDataTypes.Decimal;
            }
        }

        public override object Clone()
        {
            return new StatBigBlind();
        }

        public StatBigBlind()
        {
            // Starting from an empty string means Value does not return null before the first
            // hand.
            this.bigBlindSize = "";
        }
    }
}
