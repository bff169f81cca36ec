/*
 * Computes the share of the player's turn bets sized above 85% and at most 105% of
 * PotSizeAfterFlopInCents. Every hand with BetTurn adds an opportunity, and a bet inside that band
 * also adds a success. Value divides the two, Denominator returns the opportunities, and
 * MouseOverText shows the same count. A bet above 60% and at most 85% of the pot counts as an
 * opportunity here, but as a success in none of the half-pot, pot-sized or overbet stats.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;


    public class StatTurnBetSizePotSizedBet : StatBase
    {
        /// <summary>
        /// Hands with a turn bet, whatever its size.
        /// </summary>
        private int _PopportunityCounter = 0;

        /// <summary>
        /// Turn bets whose size lies in the pot-sized band.
        /// </summary>
        private int _PsuccessCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand without a turn bet changes neither counter.
            if (!playerhand.BetTurn)
            {
                return;
            }
            // Counted before the size test, so every turn bet is part of the divisor.
            System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
            // The lower bound is exclusive and the upper bound inclusive, in double arithmetic.
            // Example with a pot of 2000 cents: a bet of 1700 fails, 1701 and 2100 succeed, and
            // 2101 fails and falls in the overbet stat instead.
            if (playerhand.TurnBetAmountInCents <= (double)playerhand.PotSizeAfterFlopInCents * 0.85 || playerhand.TurnBetAmountInCents > (double)playerhand.PotSizeAfterFlopInCents * 1.05)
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
                return "T- Bet - pot-sized bet";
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
                return "TurnBetPotSizedBet";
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
                return "Number of hands where hero bets between 85-105% of the pot as a % of all hands when hero bets river";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the opportunity count, not the successes.
                return "Counter = " + this._PopportunityCounter.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // No turn bets yields decimal.MinValue instead of a division by zero.
                if (this._PopportunityCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: 2 pot-sized bets out of 8 turn bets give 0.25m.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)this._PopportunityCounter;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The divisor of Value, boxed as an int.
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
            // Returns a new instance with counters at zero; earlier counts are not kept.
            return new StatTurnBetSizePotSizedBet();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatTurnBetSizePotSizedBet()
        {
        }
    }
}
