/*
 * Builds a two-part preflop stat for a middle-position player: how often they raise when the pot
 * is unopened or only limped, times how often they call a three-bet whose first three-bettor sat
 * in the small or big blind. ProcessPlayerHand takes one hand per call and bumps four counters
 * with Interlocked, so one instance can take hands from several threads. Value multiplies the two
 * rates, and Denominator hands out all four counters as a tuple.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPCallThreeBetRangeIP : StatBase
    {
        /// <summary>
        /// Hands where the player could open: unopened, one limper, or two or more limpers. This is
        /// the divisor of the raise rate.
        /// </summary>
        private int count;

        /// <summary>
        /// Of those hands, the ones where the player raised preflop.
        /// </summary>
        private int countPFR;

        private int denominatorBase;

        /// <summary>
        /// Hands facing a blind three-bet in which the player folded, called or raised; a hand with
        /// none of the three flags stays out.
        /// </summary>
        private int denominatorSecondary;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The empty branch is the skip path: unplayable hands, other positions, and hands
            // flagged as too short for a raise or a three-bet change no counter.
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
                    (playerhand.FirstThreebetPositionType == (short)PositionType.SmallBlind ||
                     playerhand.FirstThreebetPositionType == (short)PositionType.BigBlind))
                {
                    // This block runs apart from the raise block and does not check DidPFR, so a
                    // hand can count toward either rate, both, or neither.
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
            get { return "CallThreeBetIP%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "callingbet betraised IP inposition"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call a 3bet HiJacked from the Cutoff"; }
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
            get { return "Call a 3bet HiJacked from the Cutoff %"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Number of times this player has Raised the Cut-Off % preflop "+Environment.NewLine+"unopened or have one or more callers in front of them: " +
                       denominatorBase + Environment.NewLine + "Had the opportunity to call a 3bet Raised the Cut-Off: " +
                       denominatorSecondary + Environment.NewLine + "Number of times actually called: " + countPFR +
                        Environment.NewLine + "Number of times this stat was counted: " + count;
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both divisors must be positive, else 0m. Example: 3 calls of 6 blind three-bets
                // (0.5) times 10 raises of 40 chances (0.25) gives 0.125.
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
                // Items are, in order, denominatorBase, countPFR, denominatorSecondary and count,
                // which is not the order the factors appear in Value.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)denominatorBase * 1.0m, (decimal)countPFR*1.0m, (decimal)denominatorSecondary * 1.0m, (decimal)count*1.0m);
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
            // Returns a new instance with counters at zero; this one's counts are not carried
            // over.
            return new StatMPCallThreeBetRangeIP();
        }
    }
}
