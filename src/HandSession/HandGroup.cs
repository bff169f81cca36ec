/*
 * Holds a named set of hands together with a bet figure and a total amount, and derives an average
 * per hand from that total and the number of hands. Nothing in the class updates Bet or
 * TotalAmount when hands are added or removed, so callers keep those values in step with Hands
 * themselves.
 */
namespace HandSession
{
    using SelvoLio;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class HandGroup
    {
        private string name;
        private double bet;
        private double totalAmount;
        private List<ILeakBusterHand> hands;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HandGroup(string name)
        {
            // The list is created before any other step, so a new group always reports an empty
            // Hands list rather than null.
            this.hands = new List<ILeakBusterHand>();
            this.Name = name;
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.name = value;
            }
        }

        public double Bet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.bet = value;
            }
        }

        public double TotalAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.totalAmount = value;
            }
        }

        public List<ILeakBusterHand> Hands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hands;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hands = value;
            }
        }

        public double AveragePerHand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Passes the total and the current Count of whatever list Hands holds at read
                // time, including a list assigned through the setter; how a zero count is handled
                // is up to LeakCalculator.Percentage.
                return LeakScoring.LeakCalculator.Percentage(this.TotalAmount, this.Hands.Count);
            }
        }
    }
}
