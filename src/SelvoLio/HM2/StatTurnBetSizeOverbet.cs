/*
 * Computes the share of the player's turn bets that exceed 105% of PotSizeAfterFlopInCents. Each
 * hand with BetTurn adds an opportunity, and a bet larger than the threshold also adds a success.
 * Value divides successes by opportunities, and MouseOverText shows the opportunity count. The
 * threshold matches the pot-sized stat's inclusive upper bound, so a bet of exactly 105% counts
 * there and not here.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;

    using System.Runtime.CompilerServices;

    public class StatTurnBetSizeOverbet : StatBase
    {
        /// <summary>
        /// Hands with a turn bet of any size.
        /// </summary>
        private int _PopportunityCounter = 0;

        /// <summary>
        /// Turn bets strictly above 105% of the pot after the flop.
        /// </summary>
        private int _PsuccessCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Without a turn bet the hand is ignored entirely.
            if (!playerhand.BetTurn)
            {
                return;
            }
            // The opportunity is added before the size check, so smaller bets still count in the
            // divisor.
            System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
            // The comparison is done in double. Example with a pot of 1000 cents: a bet of 1050 is
            // not an overbet, and 1051 is. With a pot of 0 the threshold is 0, so any positive bet
            // succeeds.
            if (playerhand.TurnBetAmountInCents <= (double)playerhand.PotSizeAfterFlopInCents * 1.05)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this._PsuccessCounter);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T- Bet - overbetted";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "T-BET-SIZINGS";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "TurnBetSizeOverbet";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.BetSize;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "1";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Number of hands where hero bets more than 105% of the pot as a % of all hands when hero bets river";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Only the opportunity count is shown.
                return "Counter = " + this._PopportunityCounter.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Zero opportunities returns decimal.MinValue rather than dividing.
                if (this._PopportunityCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: 1 overbet among 4 turn bets gives 0.25m.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)this._PopportunityCounter;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The opportunity count as a boxed int.
                return this._PopportunityCounter;
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone starts with zeroed counters.
            return new StatTurnBetSizeOverbet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTurnBetSizeOverbet()
        {
        }
    }
}
