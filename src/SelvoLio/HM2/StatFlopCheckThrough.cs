/*
 * Measures how often a player who is in position on the flop checks instead of betting.
 * ProcessPlayerHand skips hands that are out of position and counts bets and checks in two
 * separate fields. Value and Denominator then combine the two fields into the number of
 * in-position hands where the player bet or checked. Hands that neither bet nor checked add
 * nothing. Clone produces an instance with both counts at zero.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatFlopCheckThrough : StatBase
    {
        /// <summary>
        /// Despite its name, this field holds only the number of in-position hands where the player
        /// bet the flop; the full denominator is this plus numerator.
        /// </summary>
        private int denominator;
        /// <summary>
        /// Number of in-position hands where the player checked the flop without a bet being
        /// recorded.
        /// </summary>
        private int numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Out-of-position hands are ignored entirely and affect neither count.
            if (playerhand.InPositionOnFlop == false)
            {
                return;
            }

            // A bet takes precedence, so a hand flagged as both betting and checking is counted
            // only as a bet.
            if (playerhand.BetFlop)
            {
                System.Threading.Interlocked.Increment(ref this.denominator);
            }
            else
            {
                // Hands that neither bet nor checked return here and are left out of both totals.
                if (playerhand.CheckFlop == false)
                {
                    return;
                }
                System.Threading.Interlocked.Increment(ref this.numerator);
            }
            return;
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.FlopCheckThrough;
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.SearchTermsInPositionOnFlopHudOrReports;
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.FlopCheckThrough;
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.Zero;
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return HMConstants.HudFlopCheckThrough;
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Shows the bet count and then the check count, each as a plain integer after its
                // HMConstants text.
                return HMConstants.HudInPositionOnFlopBetDenominator + this.denominator.ToString() + HMConstants.HudInPositionOnFlopCheckThrough + this.numerator.ToString();
            }
        }

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The ratio is checks over bets plus checks; for example, 3 bets and 1 check give
                // 1 / 4 = 0.25m, and no qualifying hands give decimal.MinValue.
                return (this.denominator + this.numerator > 0 ? (decimal)this.numerator * 1.0m / (decimal)(this.denominator + this.numerator) : decimal.MinValue);
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Reports the combined count used as the divisor in Value, not the denominator
                // field alone.
                return this.denominator + this.numerator;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return StatDataTypes.Percentage;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with no bets or checks counted.
            return new StatFlopCheckThrough();
        }
    }
}
