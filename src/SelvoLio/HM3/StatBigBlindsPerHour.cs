/*
 * Estimates big blinds won per hour. It sums net big blinds over all hands and counts the distinct
 * two-minute periods in which hands were played. Value divides that sum by the period count over
 * 30. The sum is updated through a compare-and-swap loop. The duplicate check on periods only
 * looks at recent entries, which is why RequiresTemporalOrder returns true.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBigBlindsPerHour: StatBase
    {
        private List<Int32> _handperiods;
        private double _bigblindsearned;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // DateTime ticks are 100 ns, so dividing by 1,200,000,000 numbers the hand's
            // two-minute period.
            Int32 Handperiod = Convert.ToInt32(playerhand.HandDateTime.Ticks / 1200000000L);

            bool found = false;
            Int32 checkedCount = 0;
            try
            {
                // Scans backwards from the newest period and checks at most five entries. This
                // relies on hands arriving in time order, so a matching period sits near the end
                // of the list.
                for (Int32 x = _handperiods.Count; x > 0; x--)
                {
                    checkedCount++;
                    if (checkedCount > 5)
                        break;

                    if (_handperiods[x - 1] == Handperiod)
                    {
                        found = true;
                        break;
                    }
                }

                // A period not found among the last five entries is appended. Exceptions from the
                // list are swallowed, so the hand's big blinds are still added below.
                if (!found)
                {
                    try
                    {
                        _handperiods.Add(Handperiod);
                    }
                    catch { }
                }
            }
            catch { }

            Double original, newvalue;
            // Retries until CompareExchange finds _bigblindsearned unchanged since it was read, so
            // a concurrent addition is never overwritten.
            do { original = _bigblindsearned; newvalue = original + Decimal.ToDouble(playerhand.NetBigBlindsWon); }
            while (original != System.Threading.Interlocked.CompareExchange(ref _bigblindsearned, newvalue, original));

        }

        public override String Header {get {return "BBs/hr";}} 
        public override String SearchTerms {get {return "BBs/hr Big Blinds Per Hour Big BB BB Hour bbs/hr";}}
        public override String UserStatname {get {return "BBs/hr";}}
        public override StatCategories Category {get {return StatCategories.WinningsAndRake;}}
        public override string NumericalSortKey1 {get {return "00392";}} 
        public override String HeaderMouseOverText {get {return "BBs/hr";}}
        public override String MouseOverText {get {return "";}} 
        /// <summary>
        /// Thirty two-minute periods make an hour. For example, 90 big blinds over 15 periods is 90
        /// / 0.5, giving 180. Periods with no hands add no time, and an empty list returns 0.
        /// </summary>
        public override Object Value {get {return _handperiods.Count == 0 ? 0m : ((decimal)_bigblindsearned / ((decimal)_handperiods.Count  / 30.0m) );}}
        public override Object Denominator {get {return  1.0m;}}
        public override StatAggregators Aggregator {get {return StatAggregators.None;}}
        public override StatDataTypes DataType {get {return StatDataTypes.ColoredDecimal;}} 
        public override StatSortComparers SortComparer {get {return StatSortComparers.Decimal;}} 
        public override Boolean RequiresTemporalOrder {get {return true;}} 
        public override Object Clone() { return new StatBigBlindsPerHour(); }
        /// <summary>
        /// Creates the period list up front, so Value and ProcessPlayerHand never see a null list.
        /// </summary>
        public StatBigBlindsPerHour()
        {
            _handperiods = new List<Int32>();
        }
    }
    
}
