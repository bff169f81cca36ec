using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// One playing session of the HM2 time stats: the first and the last hand's time.
    /// </summary>
    public class Session
    {
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }

        public void SetStartTime(DateTime value) { StartTime = value; }
        public void SetEndTime(DateTime value) { EndTime = value; }
        public void updateStarttime(DateTime value) { StartTime = value; }
        public void updateEndtime(DateTime value) { EndTime = value; }
        public DateTime GetEndTime() { return EndTime; }

        /// <summary>
        /// The session's length in minutes.
        /// </summary>
        public double Duration() { return (EndTime - StartTime).TotalMinutes; }
    }
}
