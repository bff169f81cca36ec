/*
 * Holds the state for one hand-history session: the current hand, a source filter, an on/off flag
 * and leak statistics grouped under string keys. Each field has a plain getter and setter with no
 * checks, so a getter returns null, or false for the flag, until its setter has been called.
 */
using System.Collections.Generic;
using HandHistories.Objects.Hand;
using HandHistoryFormats;
using SelvoLio;

namespace HandHistoryState
{
    internal class HandContext
    {
        private HandHistory _currentHand;
        private HandHistorySource _filter;
        private bool _isEnabled;
        /// <summary>
        /// Each setter stores the reference it is given, so the caller and this context share the
        /// same dictionary and lists, and changes made by one are seen by the other.
        /// </summary>
        private Dictionary<string,IList<ILeakBusterStat>> _leakStats;

        public HandHistory GetCurrentHand()
        {
            return _currentHand;
        }

        public void SetCurrentHand(HandHistory value)
        {
            _currentHand = value;
        }

        public HandHistorySource GetFilter()
        {
            return _filter;
        }

        public void SetFilter(HandHistorySource value)
        {
            _filter = value;
        }

        public bool GetIsEnabled()
        {
            return _isEnabled;
        }

        public void SetIsEnabled(bool value)
        {
            _isEnabled = value;
        }

        public Dictionary<string,IList<ILeakBusterStat>> GetLeakStats()
        {
            return _leakStats;
        }

        public void SetLeakStats(Dictionary<string,IList<ILeakBusterStat>> value)
        {
            _leakStats = value;
        }

    }
}
