/*
 * Tracks cash-game play time by splitting hands into sessions. A hand extends the first session
 * whose end time is within 20 minutes of it. Otherwise it opens a new session starting and ending
 * at that hand. Value returns the plain sum of session durations rather than a TimeSpan.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM2
{
    public class StatTotalTimePlayed : StatBase
    {

        /// <summary>
        /// Sessions built up across ProcessPlayerHand calls. RequiresTemporalOrder asks for hands
        /// in time order.
        /// </summary>
        List<Session> Sessions = new List<Session>();
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            bool Sessionfound = false;
            double SessionSwitchoverTime = Convert.ToDouble(20);
            // The gap is an absolute value, so hands up to 20 minutes on either side of a
            // session's end time match it. Only the first match is extended, because the loop
            // breaks.
            foreach (Session session in Sessions.Where(session => Math.Abs((playerhand.HandTimestamp - session.GetEndTime()).TotalMinutes)<= SessionSwitchoverTime))
            {
                session.updateEndtime(playerhand.HandTimestamp);
                Sessionfound= true;
                //session and playerhand fit together
                break;
            }
            if (Sessionfound) return;
            Session newSession = new Session(); //no matching session found, create a new one
            newSession.updateStarttime(playerhand.HandTimestamp);
            newSession.updateEndtime(playerhand.HandTimestamp);
            Sessions.Add(newSession);
        }

        public override bool RequiresTemporalOrder { get { return true; } }
        public override string Header { get { return "Hours:Minutes"; } }
        public override string HeaderMouseOverText { get { return "Time (distributed properly over the days played) from first till last hand of a session."; } }
        public override string MouseOverText { get { return ""; } }
        /// <summary>
        /// The raw sum of Duration values, for example 45 + 75 = 120, is returned as a number.
        /// DataType marks it as a count, not a TimeSpan.
        /// </summary>
        public override object Value {get {return Sessions.Sum(session =>session.Duration());}}
        public override object Denominator { get { return null; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override StatAggregators Aggregator {get { return StatAggregators.Sum; }}
        public override StatDataTypes DataType { get { return StatDataTypes.Count; } }
        public override string SearchTerms { get { return "hours, minutes, playtime, play time, total time"; } }
        public override StatCashTourneyFilter CashTourneyFilter { get { return StatCashTourneyFilter.CashOnly; } }

        public override object Clone()
        {
            // Clone starts with an empty session list instead of sharing or copying the current
            // sessions.
            return new StatTotalTimePlayed();
        }
    }
}
