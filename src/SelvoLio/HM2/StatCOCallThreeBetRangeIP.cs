/*
 * Measures, for hands played from the cutoff, two ratios and multiplies them. The first is how
 * often the player raised when the pot was unopened or only limped. The second is how often the
 * player called a three-bet from the small or big blind, out of the times the player folded,
 * called or raised against it. ProcessPlayerHand bumps four shared counters with Interlocked, so
 * several threads can feed one instance. Value, Denominator and MouseOverText read those counters
 * afterwards.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCOCallThreeBetRangeIP : StatBase
    {
        /// <summary>
        /// Hands where the player was first in or faced only limpers; totpfr counts the ones among
        /// them where the player raised preflop.
        /// </summary>
        int totopportunities;
        int totpfr;

        /// <summary>
        /// Hands facing a blind three-bet with a recorded response; tottb4 counts the calls among
        /// them.
        /// </summary>
        int tottb4opp;
        int tottb4;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each of these four guards drops the whole hand, so no counter moves for an
            // unplayable hand, another seat, or stacks too short to raise or three-bet.
            if (!playerhand.IsHandPlayable) return;
            if (playerhand.Position != PositionType.Cutoff) return;
            if (playerhand.NoPFRPossibleDueToStackSizes) return;
            if (playerhand.No3BetPossibleDueToStackSizes) return;

            // Only these three facing-action values count as a chance to open. A hand facing an
            // earlier raise skips this block but can still reach the three-bet block below.
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                Interlocked.Increment(ref totopportunities);

                if (playerhand.DidPFR)
                {
                    Interlocked.Increment(ref totpfr);
                }

            }

            // FirstThreebetPositionType is a short, so the enum values are cast to compare, and
            // only a three-bet from either blind qualifies.
            if (playerhand.FacingPreflopThreeBet && (playerhand.FirstThreebetPositionType == (short)PositionType.SmallBlind || playerhand.FirstThreebetPositionType == (short)PositionType.BigBlind))
            {
                // A three-bet with none of the three responses recorded adds to neither count.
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
                return "C/O 3Bet IP";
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
                return "C/O 3Bet IP";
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
                return "C/O 3Bet IP";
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
                // Returns decimal zero when either divisor is zero or less, so no division by zero
                // can occur.
                if (totopportunities <= 0 || tottb4opp <= 0)
                    return 0m;
                // Example: 20 calls out of 40 responses and 30 raises out of 100 chances give 0.5
                // × 0.3 = 0.15.
                return (((decimal)tottb4 * 1.0m) / ((decimal)tottb4opp)) * (((decimal)totpfr * 1.0m) / ((decimal)totopportunities));
            }
        }

        public override object Denominator
        {
            get
            {
                // Exposes the four raw counts in the order calls, raises, responses, chances,
                // rather than the single product.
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
            // The new instance starts with all counters at zero; nothing is copied over.
            return new StatCOCallThreeBetRangeIP();
        }
    }
}
