/*
 * Counts how often a big-blind player who could squeeze against a first raise from middle position
 * actually squeezed, and reports the ratio. ProcessPlayerHand updates two counters for each hand,
 * and Value, Denominator and MouseOverText read them back. Clone returns a fresh instance with
 * both counters at zero.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    // BBSqzVsMPRaiser Stat
    public class StatBBSqzVsMPRaiser : StatBase
    {
        /// <summary>
        /// Hands that passed every filter in ProcessPlayerHand and also had DidSqueeze set. It is
        /// only incremented after squeezeOpportunities, so it never exceeds that count.
        /// </summary>
        private int squeezes;

        /// <summary>
        /// Hands where the player was in the big blind, the first raiser was in middle position and
        /// CouldSqueeze was set.
        /// </summary>
        private int squeezeOpportunities;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three conditions must hold. FirstRaiserPositionType is compared as a short, so
            // PositionType.MiddlePosition is cast to match.
            if (playerhand.Position != PositionType.BigBlind || playerhand.FirstRaiserPositionType != (short)PositionType.MiddlePosition || !playerhand.CouldSqueeze)
            {
                return;
            }
            // Interlocked keeps the counts exact if hands are processed on several threads at
            // once.
            System.Threading.Interlocked.Increment(ref squeezeOpportunities);
            if (!playerhand.DidSqueeze)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref squeezes);
        }

        public override string Header
        {
            get
            {
                return "B%SqzMPR";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Big Blind Squeeze Small Blind Raise SqzMPRaise";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Big Blind Squeeze vs. MP Raise";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0004-100";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage of the time Squeezed Big Blind \rvs. MP Raise holding.";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Holding's : " + squeezeOpportunities.ToString() + "\rSqueezes : " + squeezes.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // The decimal built from (10,0,0,false,1) is 1.0, so 3 squeezes in 12
                // opportunities yield 0.25. With no opportunities it returns the all-bits-set
                // negative decimal, which is decimal.MinValue, instead of dividing by zero.
                return squeezeOpportunities > 0 ? (decimal)squeezes * new decimal(10, 0, 0, false, 1) / (decimal)squeezeOpportunities : new decimal(-1, -1, -1, true, 0);
            }
        }

        public override object Denominator
        {
            get
            {
                return squeezeOpportunities;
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
            return new StatBBSqzVsMPRaiser();
        }
    }
}
