using System.Collections.Generic;
using System.Linq;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Total time played as a plain number built from the same session grouping; it is stored as a
    /// Count.
    /// </summary>
    public class StatTotalTimePlayed : StatBase
    {
        /// <summary>
        /// Per-instance session list; Clone returns an instance with an empty list.
        /// </summary>
        private List<PlayingSession> sessions = new List<PlayingSession>();

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A gap of 20 minutes or less keeps the hand in the current session; anything longer
            // starts a new one.
            int sessionInterval = 20;

            bool assigned = false;  // is this player hand assigned to a playing session yet?

            // A later hand only matches a session when the gap is between 0 and 20 minutes; an
            // earlier hand gives a negative gap, which also matches.
            foreach (PlayingSession session in sessions.Where(session => (playerhand.HandDateTime - session.LastHandDateTime).TotalMinutes <= sessionInterval))
            {
                // The break makes sure the hand joins only the first session that matches.
                session.AddHand(playerhand.HandDateTime);   // just add the hand to the appropriate session
                assigned = true;
                break;
            }

            // A new session starts with its first and last hand at the same time.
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
            get
            {
                // Hands must arrive in time order, or the gap checks would split or merge sessions
                // wrongly.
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
                return "Seconds Played";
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
                // Returns the raw sum of session durations without converting it to a TimeSpan.
                return sessions.Sum(session => session.Duration);
            }
        }

        /// <summary>
        /// The value of the denominator, only needed if the value object is aggregated and needs to be converted from a rate of something to the actual somethings number.
        /// </summary>
        public override object Denominator
        {
            get
            {
                // A summed total needs no denominator.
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
                return StatDataTypes.Count;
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
            return new StatTotalTimePlayed();
        }

        /// <summary>
        /// When should user stats be calculated--cash game hands only, MTT hands only, both, or irrelevant to this stat?
        /// </summary>
        public override StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                // Tournament hands are never included in this stat.
                return StatCashTourneyFilter.CashOnly;
            }
        }
    }
}
