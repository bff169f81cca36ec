/*
 * Totals play time by grouping hand timestamps into sessions. A hand joins a session when it comes
 * within 20 minutes of that session's end time; otherwise it opens a new session that starts and
 * ends at that hand. Value adds up each session's length in minutes. The grouping depends on hands
 * arriving in time order, which RequiresTemporalOrder reports.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	using System;
	using System.Collections.Generic;

    public class StatSessionDuration : StatBase
	{
		/// <summary>
		/// Each Session keeps the start and end times of one run of hands.
		/// </summary>
		private List<Session> _sessions = new List<Session>();

		private Int64 _mintick = DateTime.MaxValue.Ticks;
		private Int64 _maxtick = DateTime.MinValue.Ticks;

		public override List<String> StatIncludeOnlyInReports
		{
			get
			{
				return new List<String>() {
                    @"SessionBreakdown",
                    @"SessionBreakdownGameType",
                    @"SessionBreakdownStake",
                    @"StatSQL"
                };
			}
		}

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Stays true unless some existing session takes this hand.
			bool newSessionNeeded = true;

			Double maxminutes = Convert.ToDouble(20);
			// Sessions are checked in the order they were created, and the first one that matches
			// takes the hand. The break is measured from that session's current end time.
			foreach (Session session in this._sessions)
			{
				// Check if we should resume an existing session?
				TimeSpan lengthofbreak = playerhand.HandTimestamp - session.EndTime;
				// A break of exactly 20 minutes still continues the session. If a session ended at
				// 10:00, a hand at 10:15 moves its end to 10:15, while a hand at 10:25 (a
				// 25-minute break) starts a new session instead.
				if (lengthofbreak.TotalMinutes <= maxminutes)
				{
					session.SetEndTime(playerhand.HandTimestamp);
					newSessionNeeded = false;
					break;
				}
			}

			if (newSessionNeeded)
			{
				Session newSession = new Session();
				// A new session starts and ends at the same instant, so a session with only one
				// hand adds 0 minutes to Value.
				newSession.SetStartTime(playerhand.HandTimestamp);
				newSession.SetEndTime(playerhand.HandTimestamp);
				this._sessions.Add(newSession);
			}
		}

        public override String Header
		{
			get
			{
				return "Play Time";
			}
		}

        public override String SearchTerms
		{
			get
			{
				return @"%PlayTime%Session%";
			}
		}

        public override String UserStatname
		{
			get
			{
				return "Play Time";
			}
		}

        public override StatCategories Category
		{
			get
			{
				return StatCategories.General;
			}
		}

		public override String NumericalSortKey1
		{
			get
			{
				return "42";
			}
		}

		public override String HeaderMouseOverText
		{
			get
			{
				return "The amount of time you have played (or were viewing hands) based on a session. A session ends if nothing has occurred within 20 minutes of the last hand.";
			}
		}

		public override String MouseOverText
		{
			get
			{
				return String.Empty;
			}
		}

		public override Object Value
		{
			get
			{
                // Stays 0 when no hands have been processed. The result is a Double measured in
                // minutes, not a TimeSpan.
                Double displayvalue = 0;
				foreach (Session session in this._sessions)
				{
					displayvalue += (session.EndTime - session.StartTime).TotalMinutes;
				}

				return displayvalue;
			}
		}

		public override Object Denominator
		{
			get
			{
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			get
			{
                return StatAggregators.TimeSum;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Count;
			}
		}

		/// <summary>
		/// Reports true because the session matching above compares each hand against the end times
		/// set by earlier hands.
		/// </summary>
		public override Boolean RequiresTemporalOrder
		{
			get
			{
				return true;
			}
		}

        public override Object Clone()
		{
			return new StatSessionDuration();
		}
	}
}
