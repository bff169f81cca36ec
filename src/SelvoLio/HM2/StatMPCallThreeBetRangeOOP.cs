/*
 * Builds the same two-part preflop stat as the in-position variant for a middle-position player,
 * except that the three-bet half counts only three-bets whose first three-bettor was neither the
 * small nor the big blind. Open chances and raises go into count and countPFR; responses to a
 * qualifying three-bet go into denominatorSecondary, and calls into denominatorBase. Each counter
 * is bumped with Interlocked so hands can be fed concurrently, and Value multiplies the call rate
 * by the raise rate.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPCallThreeBetRangeOOP : StatBase
    {
        /// <summary>
        /// Hands where the player could open, whether unopened or behind one or more limpers; this
        /// is the divisor of the raise rate.
        /// </summary>
        private int count;

        /// <summary>
        /// Of those, hands where the player raised preflop.
        /// </summary>
        private int countPFR;

        /// <summary>
        /// Of the responses below, hands where the player called.
        /// </summary>
        private int denominatorBase;

        /// <summary>
        /// Hands facing a non-blind three-bet where the player folded, called or raised.
        /// </summary>
        private int denominatorSecondary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands that are unplayable, not in middle position, or flagged too short to raise or
            // three-bet fall into the empty branch and change nothing.
            if (!playerhand.IsHandPlayable ||
                playerhand.Position != PositionType.MiddlePosition ||
                playerhand.NoPFRPossibleDueToStackSizes ||
                playerhand.No3BetPossibleDueToStackSizes)
            {
            }
            else
            {
                /* My Raise? */
                if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
                    playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                    playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    Interlocked.Increment(ref count);
                    if (playerhand.DidPFR)
                    {
                        Interlocked.Increment(ref countPFR);
                    }
                }

                /* Facing 3bet */
                if (playerhand.FacingPreflopThreeBet &&
                    (playerhand.FirstThreebetPositionType != (short)PositionType.SmallBlind &&
                     playerhand.FirstThreebetPositionType != (short)PositionType.BigBlind))
                {
                    // Reached when the first three-bettor's position is any value other than the
                    // two blinds, the exact reverse of the in-position stat's test, so with
                    // otherwise identical filters each three-bet faced lands in exactly one of the
                    // two stats.
                    if ((playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet) ||
                        playerhand.RaisedPreflopThreeBet)
                    {
                        Interlocked.Increment(ref denominatorSecondary);
                    }

                    if (playerhand.CalledPreflopThreeBet)
                    {
                        Interlocked.Increment(ref denominatorBase);
                    }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CallThreeBetOOP%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "callingbet betraised IP inposition"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call a 3bet HiJacked from the Button or Blinds"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "0003"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call a 3bet HiJacked from the Button or Blinds %"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows, in order, denominatorBase, denominatorSecondary, countPFR and count after
                // their labels.
                return "Number of times this player has Raised the Cut-Off % preflop " + Environment.NewLine + "unopened or have one or more callers in front of them: " +
                       denominatorBase + Environment.NewLine + "Had the opportunity to call a 3bet Raised the Button or Blinds: " +
                       denominatorSecondary + Environment.NewLine + "Number of times actually called: " + countPFR +
                        Environment.NewLine + "Number of times this stat was counted: " + count;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Zero unless both divisors are positive. Example: 4 calls of 10 responses (0.4)
                // times 12 raises of 30 chances (0.4) gives 0.16.
                return denominatorSecondary > 0 && count > 0
                    ? (decimal)denominatorBase * 1.0m / (decimal)denominatorSecondary * ((decimal)countPFR * 1.0m / (decimal)count)
                    : 0m;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tuple order is denominatorBase, countPFR, denominatorSecondary, count.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)denominatorBase * 1.0m, (decimal)countPFR * 1.0m, (decimal)denominatorSecondary * 1.0m, (decimal)count * 1.0m);
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with zeroed counters.
            return new StatMPCallThreeBetRangeOOP();
        }
    }
}
