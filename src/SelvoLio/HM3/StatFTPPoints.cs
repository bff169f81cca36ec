/*
 * Accumulates a points total from cash-game hands played on one poker site and reports it as a
 * summed decimal statistic. ProcessPlayerHand skips other sites and picks a rake cap from how many
 * players saw the flop, the big blind size and the player count. It stores a capped-points figure
 * and a rake ratio for that hand, then atomically adds ten times AccurateRakeAmount to the running
 * total. Value and MouseOverText read that total, and Clone returns a fresh zeroed instance rather
 * than a copy.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatFTPPoints : StatBase
    {
        /// <summary>
        /// Per-hand results that each matching hand overwrites, unlike totalPoints, which
        /// accumulates.
        /// </summary>
        private double cappedPoints;
        private double rakeRatio;
        private double totalPoints;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.PokerSite == (short)PokerSiteType.FullTiltPoker)
            {
                double cappedRake;
                double rakeCap;
                // With fewer than two players seeing the flop the cap is zero, so any positive
                // rake is capped to zero.
                if (playerhand.NumberOfPlayersSawFlop < 2)
                {
                    rakeCap = 0.0;
                }
                else if (playerhand.HandBigBlindSize > 0.10M)
                {
                    // Big blind above 0.10: caps of 0.5, 1.0 and 2.0 for 2, 3 and 4 players, and
                    // 3.0 for any other count, including 5 or more.
                    switch (playerhand.NumberOfPlayers)
                    {
                        case 2:
                            rakeCap = 0.5;
                            break;

                        case 3:
                            rakeCap = 1.0;
                            break;

                        case 4:
                            rakeCap = 2.0;
                            break;

                        default:
                            rakeCap = 3.0;
                            break;
                    }
                }
                else if (playerhand.NumberOfPlayers == 2)
                {
                    // Big blind of 0.10 or less: 0.5 heads-up, 1.0 for any other count under 5,
                    // and 2.0 for 5 or more.
                    rakeCap = 0.5;
                }
                else if (playerhand.NumberOfPlayers < 5)
                {
                    rakeCap = 1.0;
                }
                else
                {
                    rakeCap = 2.0;
                }
                // The cap is compared in cents. For example, a 2.0 cap against 150 cents of rake
                // gives cappedRake = 1.5 and cappedPoints = 15.
                if ((rakeCap * 100.0) < playerhand.RakeAmountInCents)
                {
                    cappedRake = rakeCap;
                }
                else
                {
                    // Rake at or below the cap is used as is; for example, 80 cents against a 1.0
                    // cap gives 0.8.
                    cappedRake = ((double) playerhand.RakeAmountInCents) / 100.0;
                }
                this.cappedPoints = cappedRake * 10.0;
                // Reset first so that a hand with zero capped rake does not keep the previous
                // hand's ratio.
                this.rakeRatio = 0.0;
                if (cappedRake > 0.0)
                {
                    // This ratio is guarded by cappedRake > 0. That requires RakeAmountInCents > 0,
                    // so the division cannot be by zero.
                    this.rakeRatio = (((double) playerhand.AccurateRakeAmount) * 100.0) / playerhand.RakeAmountInCents;
                }
                // The running total comes from AccurateRakeAmount, not from the capped rake; an
                // AccurateRakeAmount of 1.25 adds 12.5 points.
                double pointsToAdd = ((double) playerhand.AccurateRakeAmount) * 10.0;
                double location = this.totalPoints;
                double value = location + pointsToAdd;
                // Interlocked has no Add for double, so the sum is retried with CompareExchange,
                // rereading the total each time, until no other thread has changed it between the
                // read and the write.
                while (location != Interlocked.CompareExchange(ref this.totalPoints, value, location))
                {
                    location = this.totalPoints;
                    value = location + pointsToAdd;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFTPPoints()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFTPPoints();
        }

        public override StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCashTourneyFilter.CashOnly;
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245244);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245324);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (EncodedStrings.Table.Get(245362) + this.totalPoints + EncodedStrings.Table.Get(245388));
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245316);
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

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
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

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245268);
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A total of zero or less, including the state before any matching hand, is
                // reported as double.MinValue instead of 0.0.
                return this.totalPoints > 0.0 ? this.totalPoints : double.MinValue;
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EncodedStrings.Table.Get(245244);
            }
        }
    }
}
