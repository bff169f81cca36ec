/*
 * Measures total playing time by splitting a player's hands into sessions. A hand that comes 20
 * minutes or less after a session's current end extends that session, and any other hand opens a
 * new one. ProcessPlayerHand grows the session list one hand at a time, and Value adds up each
 * session's end minus start in minutes. RequiresTemporalOrder asks for hands in time order,
 * because each gap is measured from a session's latest end.
 */
using System.Collections.Generic;
using SelvoLio.Sessions;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
    public class StatSessionDuration : StatBase
    {
        private List<SessionPeriod> sessions;
        private long firstHandTicks;
        private long lastHandTicks;

        //*********************************************************

        public override List<string> StatIncludeOnlyInReports { get { return new List<string>() { lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342212), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342232), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342270), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342304) }; } }

        //*********************************************************

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Set when the hand joins an existing session, so the new-session block below is
            // skipped.
            bool found = false;
            // Largest gap in minutes between a session's end and the next hand for that hand to
            // still belong to the session; the integer 20 becomes 20.0.
            double maxGapMinutes = System.Convert.ToDouble(20);
            foreach (SessionPeriod session in this.sessions)
            {
                // The first session in list order whose end is at most 20 minutes before this hand
                // takes it. Example: with an end of 10:00, a hand at 10:15 gives 15 ≤ 20, so the
                // end moves to 10:15. A hand at 10:40 gives 25 and falls through.
                if ((playerhand.HandDateTime - session.GetEnd()).TotalMinutes <= maxGapMinutes)
                {
                    session.SetEnd(playerhand.HandDateTime);
                    found = true;
                    break;
                }
            }

            if (found)
            {
                return;
            }

            // A new session starts and ends on this hand, so it adds 0 minutes to Value until a
            // later hand extends it.
            SessionPeriod newSession = new SessionPeriod();
            newSession.SetStart(playerhand.HandDateTime);
            newSession.SetEnd(playerhand.HandDateTime);
            sessions.Add(newSession);
        }

        //********************************************************
        public override string Header { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342342); } }

        //********************************************************
        public override string SearchTerms { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342394); } }

        //********************************************************
        public override string UserStatname { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342502); } }

        //********************************************************
        public override StatCategories Category { get { return StatCategories.General; } }

        //********************************************************
        public override string NumericalSortKey1 { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

        //********************************************************
        public override string HeaderMouseOverText { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342534); } }

        //********************************************************
        public override string MouseOverText { get { return ""; } }

        //*******************
        public override object Value
        {
            get
            {
                // Example: sessions 10:00–10:15 and 10:40–10:40 give 15 + 0 = 15.0 minutes. With
                // no hands processed the list is empty and the result is 0.
                double totalMinutes = 0;
                foreach (SessionPeriod session in this.sessions)
                {
                    totalMinutes += (session.GetEnd() - session.GetStart()).TotalMinutes;
                }
                return totalMinutes;
            }
        }
        //*********************************************************
        public override object Denominator
        {
            get
            {
                return null; // there is no denominator for this type, it just sums minutes played
            }
        }
        //*******************
        public override StatAggregators Aggregator { get { return StatAggregators.TimeSum; } }
        //********************
        public override StatDataTypes DataType { get { return StatDataTypes.Count; } }
        //***********************************************************
        public override bool RequiresTemporalOrder { get { return true; } }

        //*********************************************************

        public override object Clone()
        {
            // Returns a fresh instance with an empty session list; sessions already gathered are
            // not copied.
            return new StatSessionDuration();
        }

        //*************************************************
        public StatSessionDuration()
        {
            this.sessions = new List<SessionPeriod>();
            firstHandTicks = System.DateTime.MaxValue.Ticks;
            lastHandTicks = System.DateTime.MinValue.Ticks;
        }
    }
}
