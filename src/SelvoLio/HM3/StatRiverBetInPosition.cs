/*
 * Measures how often the player bets rather than checks when in position on the river. Each hand
 * passed to ProcessPlayerHand adds to at most one of two counters: bets or checks. Value is bets
 * over the sum of both, and Denominator is that sum. MouseOverText shows the raw counts, and Clone
 * starts a new tally at zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatRiverBetInPosition : StatBase
    {
        /// <summary>
        /// In-position river bets.
        /// </summary>
        private int ipBets;
        /// <summary>
        /// In-position river checks, counted only when BetRiver was false for that hand.
        /// </summary>
        private int ipChecks;

        /// <summary>
        /// Because of the else, a hand flagged as both bet and check counts only as a bet. A hand
        /// flagged as neither adds to no counter and so does not affect the rate. Increments are
        /// atomic for concurrent callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.InPositionOnRiver)
            {
                if (playerhand.BetRiver)
                {
                    Interlocked.Increment(ref this.ipBets);
                }
                else
                {
                    if (playerhand.CheckRiver)
                    {
                        Interlocked.Increment(ref this.ipChecks);
                    }
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "RBIP";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "River";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "River Bet In Position";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.River;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "1189HITK30";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "River Bet In Position";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Built from the live counters each time it is read, so it reflects all hands
                // processed so far.
                return "Bets: " + this.ipBets.ToString() + "Checks: " + this.ipChecks.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The denominator is the sum of bets and checks, not a separate count. For
                // example, 6 bets and 2 checks give 6 / 8 = 0.75. The 1.0M factor keeps the
                // division decimal, and a zero sum returns decimal.MinValue.
                return (this.ipBets + this.ipChecks) > 0 ? 1.0M * this.ipBets / (this.ipBets + this.ipChecks) : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same sum that Value divides by. It is returned as a boxed int.
                return (this.ipBets + this.ipChecks);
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
        public override Object Clone()
        {
            // Returns a new instance with both counters at zero.
            return new StatRiverBetInPosition();
        }
    }
}
