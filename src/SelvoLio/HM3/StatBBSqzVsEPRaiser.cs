/*
 * Counts how often a big-blind player squeezes when the first raiser was in early position, and
 * reports this as a share of the chances to do so. ProcessPlayerHand filters each hand and bumps
 * two counters with Interlocked, so hands can be fed from several threads. Value, MouseOverText
 * and Denominator read the counters back, and the other properties return fixed display and
 * sorting settings.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM3
{
    public class StatBBSqzVsEPRaiser : StatBase
    {
        // Fields
        private int _SqueezeCount;
        /// <summary>
        /// _SqzOpportunities counts qualifying hands, and _SqueezeCount above counts the subset
        /// where the player squeezed, so it can never exceed the opportunity count.
        /// </summary>
        private int _SqzOpportunities;

        // Methods
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand qualifies only when all three tests pass: the player is in the big blind, the
            // first raiser is in early position, and a squeeze was possible. Any other hand leaves
            // both counters untouched.
            if (playerhand.Position != PositionType.BigBlind || playerhand.FirstRaiserPositionType != PositionType.EarlyPosition || !playerhand.CouldSqueeze)
                return;
            
            // The opportunity is counted before the squeeze check, so hands without a squeeze
            // still enter the denominator.
            Interlocked.Increment(ref this._SqzOpportunities);
            if (!playerhand.DidSqueeze)
                return;
            Interlocked.Increment(ref this._SqueezeCount);
        }

        // Properties
        public override string Header
        {
            get
            {
                return "Squeezes (vs. EP)";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "SqzBBvEP BB SqzBBvEP";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Squeezes vs. EP";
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
                return "4";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Percent of hands when BB squeezed vs. EP raiser";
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
                    // Multiplying by decimal 1.0 yields a decimal ratio between 0 and 1. For
                    // example, 3 squeezes in 12 opportunities gives 0.25.
                    return (_SqueezeCount * new Decimal(10, 0, 0, false, 1)) / (decimal)_SqzOpportunities;
                }
                // With no opportunities it returns Decimal.MinValue instead of dividing by zero.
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
            // Returns a fresh instance with zeroed counters rather than a copy of the current
            // counts.
            return new StatBBSqzVsEPRaiser();
        }
    }
}
