/*
 * Counts big-blind squeezes against a first raiser in middle position and reports them as a
 * fraction of squeeze opportunities. Each processed hand passes a position and squeeze-possible
 * filter, then atomically increments an opportunity counter and, if the player squeezed, a success
 * counter. Value, MouseOverText and Denominator read these two counters, and the remaining
 * properties are constant labels and settings.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM3
{
    public class StatBBSqzVsMPRaiser : StatBase
    {
        // Fields
        private int _SqueezeCount;
        /// <summary>
        /// _SqzOpportunities holds the denominator and _SqueezeCount holds the numerator, which is
        /// never larger.
        /// </summary>
        private int _SqzOpportunities;

        // Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // All three conditions must hold: big blind seat, a middle-position first raiser, and
            // a squeeze being possible. Otherwise the hand is skipped.
            if (playerhand.Position != PositionType.BigBlind || playerhand.FirstRaiserPositionType != PositionType.MiddlePosition || !playerhand.CouldSqueeze)
                return;
            
            // The opportunity is recorded first, so a hand where the player declined to squeeze
            // still counts toward the denominator.
            Interlocked.Increment(ref this._SqzOpportunities);
            if (!playerhand.DidSqueeze)
                return;
            
            // Interlocked keeps increments from concurrent callers from being lost.
            Interlocked.Increment(ref this._SqueezeCount);
        }

        // Properties
        public override string Header
        {
            get
            {
                return "Squeezes (vs. MP)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "SqzBBvMP BB SqzBBvMP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Squeezes vs. MP";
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
                return "2";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percent of hands when BB squeezed vs. MP raiser";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "In " + this._SqzOpportunities.ToString() + " opportunities, player squeezed " + this._SqueezeCount.ToString();
            }
        }

        public override object Value
        {
            get
            {
                if (this._SqzOpportunities > 0)
                {
                    // The result is a ratio from 0 to 1, computed as the squeeze count times
                    // decimal 1.0 over the opportunities. For example, 1 squeeze in 4
                    // opportunities gives 0.25.
                    return (_SqueezeCount * new Decimal(10, 0, 0, false, 1)) / (decimal)_SqzOpportunities;
                }
                // With zero opportunities the result is Decimal.MinValue rather than a division by
                // zero.
                return Decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this._SqzOpportunities;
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
            // The clone starts with both counters at zero and does not carry over the counts.
            return new StatBBSqzVsMPRaiser();
        }
    }
}
