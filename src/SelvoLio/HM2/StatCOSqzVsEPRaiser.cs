/*
 * Tracks hands where the player sits in the cutoff, the first raise came from early position and a
 * squeeze was possible, counting those chances and how many were taken. It reports squeezes
 * divided by chances as a fraction. ProcessPlayerHand is called once per hand and only updates the
 * two counters. The getters read the counters afterwards to build the value, the denominator and
 * the tooltip. Clone returns a new tracker whose counters start at zero; the counts are not
 * carried over.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCOSqzVsEPRaiser : StatBase
    {
        /// <summary>
        /// Numerator, raised only inside the opportunity branch, so it can never exceed
        /// squeezeOpportunityCount and Value stays between 0 and 1.
        /// </summary>
        private int squeezeCount;
        /// <summary>
        /// Denominator of the stat, also returned as is by the Denominator property.
        /// </summary>
        private int squeezeOpportunityCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCOSqzVsEPRaiser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three tests must pass, or the hand changes neither counter. The enum is cast to
            // short because FirstRaiserPositionType is compared as a short value.
            if ((playerhand.Position == PositionType.Cutoff) && (playerhand.FirstRaiserPositionType == (short)PositionType.EarlyPosition) && playerhand.CouldSqueeze)
            {
                // Interlocked keeps increments from being lost if hands are processed on several
                // threads at once.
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
                return "SqzVsEPRaiser";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of times COp (cutoff) squeezed when UTG opens the hand.<br>(CO squeezes / CO Squeeze opportunity)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The not-squeezed figure is derived rather than stored: 12 chances and 3 squeezes
                // show 3 and 9.
                return ("Cutoff squeezed " + this.squeezeCount.ToString() + " times when UTG opens the hand.<br>Player didn't squeeze " + (this.squeezeOpportunityCount - this.squeezeCount).ToString());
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
                return "BBet Editor7 Curator7 CO Cutoff Cut Steal Sqz Squeeze vs UTG EP Raiser";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage squeezed when facing raise from early position";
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
                // With no recorded chances, decimal.MinValue is returned as a no-data marker
                // instead of dividing by zero.
                if (this.squeezeOpportunityCount <= 0)
                {
                    return decimal.MinValue;
                }
                // Gives a fraction, not a value scaled to 100: 3 squeezes over 12 chances yields
                // 0.25.
                return (((decimal) this.squeezeCount) * 1.0M) / ((decimal) this.squeezeOpportunityCount);
            }
        }
    }
}
