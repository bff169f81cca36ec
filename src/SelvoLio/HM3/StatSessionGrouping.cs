/*
 * Labels each hand with the start time of the session it belongs to. A gap of more than 20 minutes
 * since the previous hand begins a new session. ProcessPlayerHand keeps the previous hand's time
 * and the current session start, so it needs hands in time order, which RequiresTemporalOrder
 * requests. Value returns the session start, and CompareTo orders instances by that start.
 */
using System;
using System.Collections.Generic;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
    public class StatSessionGrouping : StatBase, IComparable
    {
        /// <summary>
        /// Time of the previously processed hand; DateTime.MinValue marks that no hand has been
        /// seen yet.
        /// </summary>
        private DateTime lastHandTime;
        private DateTime sessionStart;

        //*********************************************************

        public override List<string> StatIncludeOnlyInReports { get { return new List<string>() { lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342212), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342232), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342270), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342304) }; } }

        //***********************************************************
        public override bool RequiresTemporalOrder { get { return true; } }

        //*********************************************************

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The first hand, or a gap over 20 minutes, opens a new session; a gap of exactly 20
            // minutes continues the old one. Example: hands at 10:00, 10:15 and 10:40 give starts
            // of 10:00, 10:00, then 10:40, since 25 > 20.
            if (lastHandTime == DateTime.MinValue || (playerhand.HandDateTime - lastHandTime).TotalMinutes > 20)
            {
                sessionStart = playerhand.HandDateTime;
            }
            // Updated on every hand so that the next gap is measured from this hand, not from the
            // session start.
            lastHandTime = playerhand.HandDateTime;
        }

        //********************************************************
        public override string Header { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343218); } }

        //********************************************************
        public override string SearchTerms { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343258); } }

        //********************************************************
        public override string UserStatname { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343326); } }

        //********************************************************
        public override StatCategories Category { get { return StatCategories.General; } }

        //********************************************************
        public override string NumericalSortKey1 { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

        //********************************************************
        public override string HeaderMouseOverText { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343366); } }

        //********************************************************
        public override string MouseOverText { get { return ""; } }

        //*********************************************************
        public override object Value
        {
            get
            {
                // Stays DateTime.MinValue until a hand has been processed.
                return sessionStart;
            }
        } 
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
        public override StatSortComparers SortComparer { get { return StatSortComparers.Date; } }
        //***********************************************************

        //*********************************************************
        public override object Clone()
        {
            // New instance at the initial minimum values; accumulated times are not copied.
            return new StatSessionGrouping();
        }

        //***********************************************************
        public int CompareTo(object obj)
        {
            // Casts without a type check, so an argument that is not a StatSessionGrouping throws
            // InvalidCastException, and a null argument throws NullReferenceException.
            return sessionStart.CompareTo(((StatSessionGrouping)obj).sessionStart);
        }

        public StatSessionGrouping()
        {
            this.lastHandTime = DateTime.MinValue;
            this.sessionStart = DateTime.MinValue;
        }
    }
}
