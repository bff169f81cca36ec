/*
 * Sums, in dollars, the rake of every cash hand in which the player's net winnings are positive.
 * ProcessPlayerHand is called once per player hand and adds to a single shared double, using a
 * compare-exchange loop so that concurrent calls do not lose updates. Value and MouseOverText read
 * that running total back, with no denominator. Clone starts a fresh instance with a zero total
 * rather than copying the sum.
 */
using SelvoLio.HM3;
using SelvoLio;
using LeakBuster2NL.Common;
using SelvoLio.HM2;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRakeOnWinningsHands : StatBase
    {
        // Fields/Properties
        public override StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCashTourneyFilter.CashOnly; } }

        /// <summary>
        /// Running total kept in dollars rather than cents, shared by every call to
        /// ProcessPlayerHand on this instance.
        /// </summary>
        private double rake = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            
            // Hands that broke even or lost, with NetAmountWon zero or negative, add nothing to
            // the total.
            if (playerhand.NetAmountWon > 0)
            {
                double initial, newval;
                
                // Interlocked has no add for double, so the loop reads the total and computes the
                // new sum. It writes the sum only if the total still equals what was read;
                // otherwise another thread got in first and the loop retries with the fresh value.
                // Example: a total of 3.0 and a hand raked 150 cents gives newval 3.0 + 1.5 = 4.5.
                do
                {
                    initial = rake;
                    newval = initial + (double)playerhand.HandRakeAmountInCents / 100.0;
                } while (initial != Interlocked.CompareExchange(ref rake, newval, initial));
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Rake in Winning Hands"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Amounts totalled in Raked hands"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Rake in Winning Hands"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.WinningsAndRake; } }

        /// <summary>
        /// Sort key B places this after the raked-hand counts, which all use A.
        /// </summary>
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "B"; } }

        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Rake in Winning Hands"; } }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Sum of rake of all hands won: " + rake.ToString(); } }

        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return rake; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Sum; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Currency; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatRakeOnWinningsHands(); }
    }
}
