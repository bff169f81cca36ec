/*
 * Multiplies two ratios for hands played from the cutoff. The first is how often the player raised
 * when the pot was unopened or only limped. The second is how often the player called a three-bet
 * from any seat other than the blinds, out of the times the player folded, called or raised
 * against it. ProcessPlayerHand bumps four shared counters with Interlocked, so several threads
 * can feed one instance. Value, Denominator and MouseOverText read those counters afterwards.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOCallThreeBetRangeOOP : StatBase
    {
        /// <summary>
        /// Hands where the player was first in or faced only limpers; totpfr counts those where the
        /// player raised preflop.
        /// </summary>
        int totopportunities;
        int totpfr;

        /// <summary>
        /// Hands facing a non-blind three-bet with a recorded response; tottb4 counts the calls
        /// among them.
        /// </summary>
        int tottb4opp;
        int tottb4;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any failed guard leaves the hand out of all four counters, including hands where
            // short stacks ruled out a raise or three-bet.
            if (!playerhand.IsHandPlayable) return;
            if (playerhand.Position != PositionType.Cutoff) return;
            if (playerhand.NoPFRPossibleDueToStackSizes) return;
            if (playerhand.No3BetPossibleDueToStackSizes) return;

            // A hand facing an earlier raise misses this block but may still count in the
            // three-bet block below.
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                Interlocked.Increment(ref totopportunities);

                if (playerhand.DidPFR)
                {
                    Interlocked.Increment(ref totpfr);
                }

            }

            // The position test is the inverse of the blind check: both comparisons must fail, so
            // a three-bet from either blind is excluded.
            if (playerhand.FacingPreflopThreeBet && (playerhand.FirstThreebetPositionType != (short)PositionType.SmallBlind && playerhand.FirstThreebetPositionType != (short)PositionType.BigBlind))
            {
                // Facing the three-bet without one of these three responses leaves the hand out of
                // the ratio.
                if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
                {
                    Interlocked.Increment(ref tottb4opp);
                }
                if (playerhand.CalledPreflopThreeBet)
                {
                    Interlocked.Increment(ref tottb4);
                }
            }



        }

        //Stat Meta Data
        public override string Header
        {
            get
            {
                return "C/O 3Bet OOP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "3Bet";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "C/O 3Bet OOP";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "C/O 3Bet OOP";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return " Raw Stats ->  3bets:" + tottb4.ToString() + " Calls:" + tottb4opp.ToString() + "  Opportunities:" + totpfr.ToString() + " : " + totopportunities.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // Either empty divisor yields decimal zero rather than a division error.
                if (tottb4opp <= 0 || totopportunities <= 0)
                    return 0m;
                // Example: 6 calls of 12 responses times 25 raises of 50 chances gives 0.5 × 0.5 =
                // 0.25.
                return (((decimal)tottb4 * 1.0m) / ((decimal)tottb4opp)) * (((decimal)totpfr * 1.0m) / ((decimal)totopportunities));
            }
        }

        public override object Denominator
        {
            get
            {
                // Hands out the raw counts as calls, raises, responses, chances instead of the
                // combined ratio.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)tottb4 * 1.0m, (decimal)totpfr * 1.0m, (decimal)tottb4opp * 1.0m, (decimal)totopportunities * 1.0m);

            }
        }

        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        public override object Clone()
        {
            // The clone begins with zeroed counters, not the current totals.
            return new StatCOCallThreeBetRangeOOP();
        }
    }
}
