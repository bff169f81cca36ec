/*
 * Stores one player's figures for a single table position: a list of stats, the winrate, a hand
 * count and a total. It only holds values that callers set through the properties and the get and
 * set method pairs. The constructor starts the stats list empty so callers can append to it at
 * once.
 */
using System.Collections.Generic;
using LeakContracts;
using Contracts;
using System.Runtime.CompilerServices;
using ProtoBuf;
using LeakBuster.Models;
using SelvoLio;

namespace PositionStats
{
    internal class PlayerPositionStats
    {
        public List<ILeakBusterStat> Stats { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.stats; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.stats = value; } }

        public Position Position { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.position; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.position = value; } }

        public double Winrate { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.winrate; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.winrate = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlayerPositionStats()
        {
            this.stats = new List<ILeakBusterStat>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHandCount() { return this.handCount; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHandCount(int value) { this.handCount = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetTotal() { return this.total; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTotal(double value) { this.total = value; }

        /// <summary>
        /// Setting Stats replaces this reference with the caller's list.
        /// </summary>
        private List<ILeakBusterStat> stats;

        private Position position;

        /// <summary>
        /// Stored as given; nothing here derives it from handCount and total.
        /// </summary>
        private double winrate;

        private int handCount;

        private double total;
    }
}
