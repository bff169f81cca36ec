/*
 * Sums points from tournament rake for one poker site and counts each tournament once, however
 * many of its hands are processed. ProcessPlayerHand records the tournament number in a concurrent
 * dictionary. Only the call whose TryAdd succeeds adds RakeInCents divided by ten to the running
 * total, through a compare-exchange retry loop. Value returns that total directly, while
 * MouseOverText shows it scaled down by ten.
 */
namespace SelvoLio.HM3
{
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatFTPTourneyPoints : StatBase
    {
        /// <summary>
        /// Tournament numbers already counted; only the presence of a key is used here, and the
        /// bool value is not read.
        /// </summary>
        private ConcurrentDictionary<string, bool> countedTournaments;
        private double totalPoints;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The conditions short-circuit in order, so TryAdd runs only for tournament hands on
            // the matched site that carry tournament data; a null TournamentNumber would make
            // TryAdd throw ArgumentNullException.
            if ((((playerhand.PokerSite == (short)PokerSiteType.FullTiltPoker) && playerhand.IsTournament) && (playerhand.TournamentData != null)) && this.countedTournaments.TryAdd(playerhand.TournamentData.TournamentNumber, true))
            {
                double location;
                // For example, a RakeInCents of 550 adds 55 points.
                double pointsToAdd = ((double) playerhand.TournamentData.RakeInCents) / 10.0;
                // Retries until totalPoints is unchanged between the read and the CompareExchange,
                // so concurrent additions are not lost.
                do
                {
                    location = this.totalPoints;
                }
                while (location != Interlocked.CompareExchange(ref this.totalPoints, location + pointsToAdd, location));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFTPTourneyPoints()
        {
            // Each instance, including each one returned by Clone, starts with its own empty set,
            // so tournaments are counted once per instance.
            this.countedTournaments = new ConcurrentDictionary<string, bool>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFTPTourneyPoints();
        }

        public override StatCashTourneyFilter CashTourneyFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCashTourneyFilter.TourneyOnly;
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
                // Multiplying by 0.01 and then by 10 divides the total by ten, so 55 points show
                // as 5.5.
                return (EncodedStrings.Table.Get(245362) + ((0.01 * this.totalPoints) * 10.0) + EncodedStrings.Table.Get(245388));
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
                // Unlike the cash-game points stat there is no sentinel here: a zero total comes
                // back as 0.0.
                return this.totalPoints;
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
