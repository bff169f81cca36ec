/*
 * Adds up cash-game playing time by grouping hand timestamps into sessions. A hand joins the first
 * session whose end time lies within 20 minutes of it. Otherwise it starts a new session that
 * begins and ends at that hand. Value sums the session durations as minutes and returns a
 * TimeSpan.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatTotalTimeHoursMinutes : StatBase
    {

        /// <summary>
        /// Sessions found so far, kept across calls. The list is not synchronized, and
        /// RequiresTemporalOrder asks for hands in time order.
        /// </summary>
        List<Session> Sessions = new List<Session>();
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            bool Sessionfound = false;
            double SessionSwitchoverTime = Convert.ToDouble(20);
            // Math.Abs lets a hand up to 20 minutes before or after a session's end time match it.
            // If the end is 10:00, a hand at 10:15 joins and one at 10:25 starts a new session.
            foreach (Session session in Sessions.Where(session => Math.Abs((playerhand.HandTimestamp - session.GetEndTime()).TotalMinutes) <= SessionSwitchoverTime))
            {
                session.updateEndtime(playerhand.HandTimestamp);
                Sessionfound= true;
                //session and playerhand fit together
                break;
            }
            // The break above means at most one session is extended per hand, even when several
            // are within range.
            if (Sessionfound) return;
            Session newSession = new Session(); //no matching session found, create a new one
            newSession.updateStarttime(playerhand.HandTimestamp);
            newSession.updateEndtime(playerhand.HandTimestamp);
            Sessions.Add(newSession);
        }

        public override bool RequiresTemporalOrder { get { return true; } }
        public override string Header { get { return "Playtime"; }  }
        public override string HeaderMouseOverText { get { return "Time (distributed properly over the days played) from first till last hand of a session."; } }
        public override string MouseOverText { get { return ""; } }
        /// <summary>
        /// Each Duration result is taken as minutes, so durations of 90 and 30 give a TimeSpan of 2
        /// hours.
        /// </summary>
        public override object Value {get {return TimeSpan.FromMinutes(Sessions.Sum(s => s.Duration()));}}
        public override object Denominator { get { return null; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override StatAggregators Aggregator {get { return StatAggregators.Sum; }}
        public override StatDataTypes DataType { get { return StatDataTypes.TimeSpan; } }
        public override string SearchTerms { get { return "hours, minutes, playtime, play time, total time"; } }
        public override StatCashTourneyFilter CashTourneyFilter { get { return StatCashTourneyFilter.CashOnly; } }

        public override object Clone()
        {
            return new StatTotalTimeHoursMinutes();
        }
    }
}
