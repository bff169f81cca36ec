/*
 * Holds mutable per-session data: a trouble-hands group and spot, two double values and a list of
 * hands. Each field is read and written only through its own getter/setter pair, with no
 * validation or link between fields, so callers decide what to set and when.
 */
using System.Collections.Generic;
using SelvoLio;

namespace HandsSessions
{
    class HandsState
    {
        private LeakBuster.Models.TroubleHandsGroup group;
        private LeakBuster.Models.TroubleHandsSpot spot;

        private double amount;
        private double total;

        public LeakBuster.Models.TroubleHandsGroup GetGroup()
        {
            return group;
        }

        public void SetGroup(LeakBuster.Models.TroubleHandsGroup value)
        {
            group = value;
        }

        public LeakBuster.Models.TroubleHandsSpot GetSpot()
        {
            return spot;
        }

        public void SetSpot(LeakBuster.Models.TroubleHandsSpot value)
        {
            spot = value;
        }

        public double GetAmount()
        {
            return amount;
        }

        public void SetAmount(double value)
        {
            amount = value;
        }

        public double GetTotal()
        {
            return total;
        }

        public void SetTotal(double value)
        {
            total = value;
        }

        /// <summary>
        /// Starts as an empty list, so adding works before any set; the public setter can still
        /// replace it with null.
        /// </summary>
        public List<ILeakBusterHand> Hands { get; set; } = new List<ILeakBusterHand>();

        public HandsState()
        {
        }
    }
}
