/*
 * Works like its early-position sibling, but counts only cutoff squeeze chances where the first
 * raiser sat in middle position. Each call to ProcessPlayerHand may bump a chance counter and,
 * nested inside it, a squeeze counter. The getters turn the two counts into a fraction, a
 * denominator and tooltip text. Interlocked increments keep counts intact when hands are fed
 * concurrently. Clone hands back a fresh instance with both counts at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCOSqzVsMPRaiser : StatBase
    {
        /// <summary>
        /// Squeezes made. It only grows together with squeezeOpportunityCount, which keeps it at or
        /// below that count.
        /// </summary>
        private int squeezeCount;
        /// <summary>
        /// Qualifying middle-position chances, used as the denominator.
        /// </summary>
        private int squeezeOpportunityCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCOSqzVsMPRaiser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is skipped when any test fails: a player not in the cutoff, a first raiser
            // outside middle position, or CouldSqueeze false.
            if ((playerhand.Position == PositionType.Cutoff) && (playerhand.FirstRaiserPositionType == (short)PositionType.MiddlePosition) && playerhand.CouldSqueeze)
            {
                // The chance is counted before DidSqueeze is checked, so a hand counts here
                // whether or not the player squeezed.
                Interlocked.Increment(ref this.squeezeOpportunityCount);
                if (playerhand.DidSqueeze)
                {
                    Interlocked.Increment(ref this.squeezeCount);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "SqzVsMPRaiser";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of times COp (cutoff) squeezed when Lojack opens the hand.<br>(CO squeezes / CO Squeeze opportunity)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The second number is chances minus squeezes: 8 chances with 2 squeezes read 2
                // and 6.
                return ("Cutoff squeezed " + this.squeezeCount.ToString() + " times when Hijack opens the hand.<br>Player didn't squeeze " + (this.squeezeOpportunityCount - this.squeezeCount).ToString());
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "1";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BBet Editor7 Curator7 CO Cutoff Cut Steal Sqz Squeeze vs HJ MP Raiser";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage squeezed when facing raise from Hijack";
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
                return StatCategories.Squeeze;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.squeezeOpportunityCount;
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
                // A zero count returns decimal.MinValue, which flags that no data exists and
                // avoids a division by zero.
                if (this.squeezeOpportunityCount <= 0)
                {
                    return decimal.MinValue;
                }
                // Squeezes over chances as a decimal fraction: 2 over 8 yields 0.25.
                return (((decimal) this.squeezeCount) * 1.0M) / ((decimal) this.squeezeOpportunityCount);
            }
        }
    }
}
