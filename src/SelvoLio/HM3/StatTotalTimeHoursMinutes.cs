using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Total time played, found by grouping hands into sessions; reported as a TimeSpan.
    /// </summary>
    public class StatTotalTimeHoursMinutes : StatBase
    {
        /// <summary>
        /// Holds per-instance state, so every fresh instance from Clone starts with no sessions.
        /// </summary>
        private List<PlayingSession> sessions = new List<PlayingSession>();

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand within 20 minutes of a session's last hand joins that session. Example: hands
            // at 10:00, 10:15 and 10:50 form two sessions.
            int sessionInterval = 20;

            bool assigned = false;  // is this player hand assigned to a playing session yet?

            // The gap can be negative when a hand comes earlier than the last one, which still
            // passes the test; RequiresTemporalOrder is what keeps gaps non-negative.
            foreach (PlayingSession session in sessions.Where(session => (playerhand.HandDateTime - session.LastHandDateTime).TotalMinutes <= sessionInterval))
            {
                // The first matching session in list order takes the hand; the break stops it from
                // joining any other session.
                session.AddHand(playerhand.HandDateTime);   // just add the hand to the appropriate session
                assigned = true;
                break;
            }

            // A hand too far from every session starts a new one, beginning and ending at its own
            // time.
            if (assigned == false)  // if the player hand didn't fit in any existing session
            {
                PlayingSession newSession = new PlayingSession();
                newSession.FirstHandDateTime = playerhand.HandDateTime;
                newSession.AddHand(playerhand.HandDateTime);
                sessions.Add(newSession);
            }
        }

        /// <summary>
        /// Set this to true to pass the PlayerHand objects to this statistic in temporal order;
        /// during reprocessing, the PlayerHand objects are passed in order of tournament buyin anyway.
        /// </summary>
        public override bool RequiresTemporalOrder
        {
            // Session splitting relies on hands arriving in time order; otherwise one stretch of
            // play could be split into several sessions.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A unique, human readable heading.
        /// </summary>
        public override string Header
        {
            get
            {
                return "Minutes Played";
            }
        }

        /// <summary>
        /// Info at user defined statistics header
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Hands must have rake and ante info known to be comprehended in this stat. Ante is necessary for using tournament hands that were imported with a custom HH format.";
            }
        }

        /// <summary>
        /// Text shown when hovering over this statistic.
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The value object containing the data for this statistic.
        /// Semantic meaning is not specified, for example it may represent a percentage or a count.
        /// </summary>
        public override object Value
        {
            get
            {
                // Session durations are treated as minutes here. Example: durations 15 and 30 give
                // a TimeSpan of 45 minutes.
                return TimeSpan.FromMinutes(sessions.Sum(session => session.Duration));
            }
        }

        /// <summary>
        /// The value of the denominator, only needed if the value object is aggregated and needs to be converted from a rate of something to the actual somethings number.
        /// </summary>
        public override object Denominator
        {
            get
            {
                // No denominator, because the value is a total that is summed, not a rate.
                return null;
            }
        }

        /// <summary>
        /// The category to which this statistic belongs.
        /// </summary>
        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }

        /// <summary>
        /// How to aggregate the data.
        /// </summary>
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Sum;
            }
        }

        /// <summary>
        /// The data type which will be stored in this statistic
        /// Percentage and Count are the most common; but you can store a generic string with OtherString; dates are stored with Date;
        /// Player notes stored with Notes.
        /// </summary>
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.TimeSpan;
            }
        }

        /// <summary>
        /// A string containing keywords relating to this statistic, for searching.
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "general handstats";
            }
        }

        /// <summary>
        /// The CloneThis function.
        /// Only called when creating from within a table;
        /// returns a new, empty instance of this statistic.
        /// </summary>
        public override object Clone()
        {
            return new StatTotalTimeHoursMinutes();
        }

        /// <summary>
        /// When should user stats be calculated--cash game hands only, MTT hands only, both, or irrelevant to this stat?
        /// </summary>
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                // Only cash game hands reach this stat.
                return StatCashTourneyFilter.CashOnly;
            }
        }
    }
}
