using System;

namespace SelvoLio.HM3
{
    /// <summary>
    /// A run of hands played without a long break: its first and last hand times.
    /// </summary>
    public class PlayingSession
    {
        public DateTime FirstHandDateTime { get; set; }

        public DateTime LastHandDateTime { get; private set; }

        /// <summary>
        /// Minutes from the first to the last hand.
        /// </summary>
        public double Duration
        {
            get { return (LastHandDateTime - FirstHandDateTime).TotalMinutes; }
        }

        public void AddHand(DateTime handDateTime)
        {
            if (handDateTime > LastHandDateTime)
                LastHandDateTime = handDateTime;
        }
    }
}
