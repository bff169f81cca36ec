/*
 * Computes the share of the player's turn bets whose size falls in a band relative to
 * PotSizeAfterFlopInCents. Every hand with BetTurn is an opportunity. A success also needs
 * TurnBetAmountInCents to be above 45% and at most 60% of that pot. Value divides successes by
 * opportunities, and MouseOverText shows the opportunity count. The pot-sized and overbet stats
 * apply other bands to the same pot base.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using LeakBuster2NL.Common;


    public class StatTurnBetSizeHalfPot : StatBase
    {
        /// <summary>
        /// Hands with a turn bet, whatever its size.
        /// </summary>
        private int _PopportunityCounter = 0;

        /// <summary>
        /// Turn bets whose size lands inside the half-pot band.
        /// </summary>
        private int _PsuccessCounter = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands without a turn bet count toward neither counter.
            if (!playerhand.BetTurn)
            {
                return;
            }
            // Counted before the size test, so every turn bet enlarges the divisor.
            System.Threading.Interlocked.Increment(ref this._PopportunityCounter);
            // The lower bound is exclusive and the upper bound inclusive, computed in double after
            // casting the pot. Example with a pot of 1000 cents: a bet of 450 fails, 451 and 600
            // succeed, and 601 fails. With a pot of 0 the band is empty, so no bet succeeds.
            if (playerhand.TurnBetAmountInCents <= (double)playerhand.PotSizeAfterFlopInCents * 0.45 || playerhand.TurnBetAmountInCents > (double)playerhand.PotSizeAfterFlopInCents * 0.6)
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
                return "T- Bet - half-pot sized";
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
                return "TurnBetSizeHalfPot";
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
                return "Number of hands where hero bets between 45-60% of the pot after flop as a % of all hands when hero bets river";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows only the opportunity count, not the successes.
                return "Counter = " + this._PopportunityCounter.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // No turn bets yet gives decimal.MinValue instead of a division by zero.
                if (this._PopportunityCounter <= 0)
                {
                    return decimal.MinValue;
                }
                // Example: 3 half-pot bets out of 5 turn bets give 0.6m.
                return (decimal)this._PsuccessCounter * 1.0m / (decimal)this._PopportunityCounter;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The number of turn bets, boxed as an int.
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
            // Returns a zeroed instance; the counts are not copied.
            return new StatTurnBetSizeHalfPot();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StatTurnBetSizeHalfPot()
        {
        }
    }
}
