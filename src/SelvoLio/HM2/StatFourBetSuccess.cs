/*
 * Counts hands in which the player four-bet, and among those the hands whose preflop line is
 * exactly "RC" and that ended before the flop for this player. Value is the ratio of the second
 * count to the first as a decimal. Denominator exposes the four-bet count so the Average
 * aggregator can weigh instances. Both counters use Interlocked increments, so ProcessPlayerHand
 * may run concurrently.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFourBetSuccess : StatBase
    {
        private int numberOfVilliansAfterRaiseAndCall;

        private int numberTimesWeCalledAndFold;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every four-bet hand enters the denominator before the stricter check below.
            if (!playerhand.DidFourBet)
                return;
            Interlocked.Increment(ref numberOfVilliansAfterRaiseAndCall);
            // The match is exact, so lines such as "RRC" or "RCC" never count. An "RC" line still
            // fails if the player saw the flop.
            if (!(playerhand.PreflopActionsString == "RC") || playerhand.SawFlop)
                return;
            Interlocked.Increment(ref numberTimesWeCalledAndFold);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "4Bet% Success";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "4BetSuccess";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "4Bet% Success";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.FourBetPlus;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "0300";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Number of times you fold after 4Betting";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With four four-bet hands and one "RC" fold before the flop, this gives 0.25. The
                // 1.0m keeps the arithmetic in decimal, and decimal.MinValue marks the case with
                // no four-bets.
                return numberOfVilliansAfterRaiseAndCall <= 0 ? decimal.MinValue : (decimal)numberTimesWeCalledAndFold * 1.0m / (decimal)numberOfVilliansAfterRaiseAndCall;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return numberOfVilliansAfterRaiseAndCall;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A fresh instance with zero counters; state is not copied.
            return new StatFourBetSuccess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFourBetSuccess()
        {
        }
    }
}
