/*
 * Tallies rake-based points for hands whose PokerSite is the FullTiltPoker site type.
 * ProcessPlayerHand derives a rake cap from the number of players who saw the flop, the big blind
 * and the table size, limits the hand's rake to it, and stores per-hand values in pointsToAdd and
 * perfectRake. The running totalPoints grows by ten times AccurateRakeAmount, through a
 * compare-exchange loop so that concurrent calls keep every addition. Value and MouseOverText read
 * that total, and the Sum aggregator combines it across instances.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFTPPoints : StatBase
    {
        private double pointsToAdd;

        private double perfectRake;

        private double totalPoints;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.PokerSite != (short)PokerSiteType.FullTiltPoker)
                return;
            // The cap is 0 unless at least two players saw the flop. At a big blind of 0.10 or
            // less it is 0.5 heads-up, 2.0 for five or more players, and 1.0 for any other count.
            // Above 0.10, both remaining branches are identical: 0.5 for two players, 1.0 for
            // three, 2.0 for four, and 3.0 for any other count.
            double rakeCap = playerhand.NumberOfPlayersSawFlop < 2 ? 0.0 : (!(playerhand.HandBigBlindSize <= 0.10m) ? (!(playerhand.HandBigBlindSize <= 0.25m) ? (playerhand.NumberOfPlayers != 2 ? ((playerhand.NumberOfPlayers != 3) ? (playerhand.NumberOfPlayers != 4 ? 3.0 : 2.0) : 1.0) : 0.5) : (playerhand.NumberOfPlayers != 2 ? ((playerhand.NumberOfPlayers != 3) ? (playerhand.NumberOfPlayers != 4 ? 3.0 : 2.0) : 1.0) : 0.5)) : (playerhand.NumberOfPlayers != 2 ? ((playerhand.NumberOfPlayers < 5) ? 1.0 : 2.0) : 0.5));
            // This takes the smaller of the cap and the actual rake, both in dollars. With a cap
            // of 1.0 (100 cents), a rake of 150 cents gives 1.0 and a rake of 80 cents gives 0.8.
            double cappedRake = (!(rakeCap * 100.0 < playerhand.HandRakeAmountInCents)) ? (playerhand.HandRakeAmountInCents / 100.0) : rakeCap;
            // A capped rake of 0.8 gives 8 points here.
            pointsToAdd = cappedRake * 10.0;
            perfectRake = 0.0;
            if (cappedRake > 0.0)
            {
                // Only evaluated when cappedRake is positive, so the division by the rake in cents
                // does not run for a zero cap.
                perfectRake = (double)playerhand.AccurateRakeAmount * 100.0 / playerhand.HandRakeAmountInCents;
            }
            double location;
            double value;
            // Interlocked has no Add for double, so the loop reads the total, computes the sum and
            // swaps it in only if no other thread changed it meanwhile; otherwise it retries. An
            // AccurateRakeAmount of 0.75 adds 7.5.
            do
            {
                location = totalPoints;
                value = location + (double)playerhand.AccurateRakeAmount * 10.0;
            }
            while (location != System.Threading.Interlocked.CompareExchange(ref totalPoints, value, location));
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Perfect Rake";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "FTPPoints";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Perfect Rake";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "001zz";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Perfect Rake";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Total Perfect Rake Points: " + totalPoints + "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A zero or negative total reports double.MinValue instead of the number.
                return totalPoints > 0.0 ? totalPoints : double.MinValue;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Decimal;
            }
        }

        public override StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCashTourneyFilter.CashOnly;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone starts with a zero total; accumulated points are not copied.
            return new StatFTPPoints();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFTPPoints()
        {
        }
    }
}
