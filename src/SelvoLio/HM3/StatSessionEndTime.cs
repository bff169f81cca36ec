/*
 * Tracks the latest hand time seen and stores it as ticks in one long field. ProcessPlayerHand
 * raises the stored value only when a newer hand arrives. It uses an Interlocked compare-and-swap
 * loop so that concurrent calls still keep the maximum. Value turns the ticks back into a
 * DateTime. Because only a maximum is kept, the order in which hands arrive does not change the
 * result.
 */
using System.Collections.Generic;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
    public class StatSessionEndTime : StatBase
    {
        /// <summary>
        /// Ticks of the newest hand so far. It starts at DateTime.MinValue ticks, so Value returns
        /// DateTime.MinValue when no hand has been processed.
        /// </summary>
        private long latestTicks;

        //*********************************************************

        public override List<string> StatIncludeOnlyInReports { get { return new List<string>() { lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342212), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342232), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342270), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342304) }; } }

        //*********************************************************

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            long handTicks = playerhand.HandDateTime.Ticks;
            
            // An older or equal hand can never raise the maximum, so no write is attempted.
            if (handTicks <= latestTicks) {
                return;
            }
            long currentTicks =0;
            long newestTicks = 0;
            // Reads the current value, takes the larger of it and the hand, and stores that only
            // if the field still holds what was read. If another thread changed the field in
            // between, CompareExchange returns that other value and the loop retries. Example:
            // this call reads 10:00 for a 10:05 hand, another thread writes 10:10 first, and the
            // retry computes max(10:10, 10:05) = 10:10.
            do {
                currentTicks= latestTicks;
                newestTicks = handTicks > currentTicks ? handTicks : currentTicks;
            } while (currentTicks != System.Threading.Interlocked.CompareExchange(ref latestTicks, newestTicks, currentTicks));


        }

        //********************************************************
        public override string Header { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342672); } }

        //********************************************************
        public override string SearchTerms { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342708); } }

        //********************************************************
        public override string UserStatname { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342782); } }

        //********************************************************
        public override StatCategories Category { get { return StatCategories.General; } }

        //********************************************************
        public override string NumericalSortKey1 { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

        //********************************************************
        public override string HeaderMouseOverText { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342818); } }

        //********************************************************
        public override string MouseOverText { get { return ""; } }

        //*********************************************************
        public override object Value { get { return new System.DateTime(latestTicks); } }
        //*********************************************************
        public override object Denominator
        {
            get
            {
                return null; // there is no denominator for this type
            }
        }
        //*******************
        public override StatAggregators Aggregator { get { return StatAggregators.None; } }

        //********************
        public override StatDataTypes DataType { get { return StatDataTypes.DateTime; } }
        //***********************************************************

        //*********************************************************

        public override object Clone()
        {
            // Returns a new instance at the initial minimum rather than a copy of the stored time.
            return new StatSessionEndTime();
        }

        //*************************************************
        public StatSessionEndTime()
        {
            latestTicks = System.DateTime.MinValue.Ticks;
        }
    }
}
