/*
 * Measures how often a cutoff steal raise wins the pot before the flop without further raising
 * from the player. Each hand where the cutoff made a preflop raise into an unopened pot is an
 * attempt. The hand also counts as a win when the player won money and saw no flop, having made no
 * three-bet, four-bet or five-bet. ProcessPlayerHand fills the counters, and the getters turn them
 * into a fraction and tooltip text. Counters change atomically. Clone yields a new instance at
 * zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCOStealWin : StatBase
    {
        /// <summary>
        /// Steal attempts, the denominator; bounds stealWinCount from above.
        /// </summary>
        private int stealAttemptCount;
        /// <summary>
        /// Attempts that won preflop without the player re-raising.
        /// </summary>
        private int stealWinCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCOStealWin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Defines an attempt, so every hand meeting all three tests counts whatever happens
            // later. Hands that fail any test are never seen by the win check.
            if ((playerhand.DidPFR && (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)) && (playerhand.Position == PositionType.Cutoff))
            {
                Interlocked.Increment(ref this.stealAttemptCount);
                // Every part must hold. Seeing the flop, a net result of zero or less, or any
                // three-, four- or five-bet by the player all keep the hand out of the wins. So a
                // steal that won only after the player re-raised a three-bet counts as an attempt
                // but not a win.
                if (!playerhand.SawFlop && ((playerhand.NetAmountWon > 0M) && ((!playerhand.DidThreeBet && !playerhand.DidFourBet) && !playerhand.DidFiveBet)))
                {
                    Interlocked.Increment(ref this.stealWinCount);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "StealWin";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of total steals won.<br>(# Raises (unchallenged) and opponents fold / Steal attempts)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reports attempts first and wins second, as raw counts.
                return ("Of " + this.stealAttemptCount.ToString() + " times this player steals from late cut position, was able to get the whole stack of opponents folded " + this.stealWinCount.ToString());
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "2";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Editor7 Curator7 BBet CO Cutoff Cut Steal PriorAction %st";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of PFR stealing hands that win";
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

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Steal;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stealAttemptCount;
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

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // decimal.MinValue stands for no attempts yet; it also keeps the division below
                // from dividing by zero.
                if (this.stealAttemptCount <= 0)
                {
                    return decimal.MinValue;
                }
                // Wins over attempts: 6 wins in 10 attempts gives 0.6.
                return (((decimal) this.stealWinCount) * 1.0M) / ((decimal) this.stealAttemptCount);
            }
        }
    }
}
