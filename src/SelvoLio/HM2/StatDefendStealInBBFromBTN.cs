/*
 * Measures how often a player in the big blind fights back against a steal raise that came from
 * the button. ProcessPlayerHand counts each such hand as a steal faced. Hands where
 * FacingStealDefended is true also count as defended. The getters report defended divided by faced
 * as a fraction, plus the count behind it and tooltip text. Both counters change atomically, and
 * Clone builds a fresh tracker at zero.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatDefendStealInBBFromBTN : StatBase
    {
        /// <summary>
        /// Steals the player defended against; always at most facingStealCount.
        /// </summary>
        private int defendedCount;
        /// <summary>
        /// Button steals faced in the big blind, used as the denominator.
        /// </summary>
        private int facingStealCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatDefendStealInBBFromBTN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The player must be in the big blind, and FacingSteal must hold with the first raiser
            // on the button. The enum is cast to short to match the type of
            // FirstRaiserPositionType. Steals from other seats are ignored here.
            if (((playerhand.Position == PositionType.BigBlind) && playerhand.FacingSteal) && (playerhand.FirstRaiserPositionType == (short)PositionType.Button))
            {
                // Counted before the defend check, so every qualifying hand adds to the
                // denominator whether or not the player defended.
                Interlocked.Increment(ref this.facingStealCount);
                if (playerhand.FacingStealDefended)
                {
                    Interlocked.Increment(ref this.defendedCount);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "vsSteal BB vsBTN";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of times the player played back at stealer in BB when facing stealing raise from BTN.<br>(Times played back / Times steal attempted)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Raw counts: steals faced first, then times the player played back.
                return ("Player was facing " + this.facingStealCount.ToString() + " steal attempts in the BB from BTN.<br>Player played back " + this.defendedCount.ToString());
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "3";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BB Def vs Btn FacingSteal";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Defend vs steal in BB from BTN";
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
                return StatCategories.vsSteal;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.facingStealCount;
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
                // With no steals faced, decimal.MinValue marks the stat as empty rather than
                // dividing by zero.
                if (this.facingStealCount <= 0)
                {
                    return decimal.MinValue;
                }
                // Defended over faced: 5 of 20 yields 0.25.
                return (((decimal) this.defendedCount) * 1.0M) / ((decimal) this.facingStealCount);
            }
        }
    }
}
