/*
 * Tracks two big-blind rates, four-bets against a three-bet and raises in unraised pots, and
 * reports their product. ProcessPlayerHand skips unplayable and non-big-blind hands, updates the
 * raise counters for every remaining hand and the four-bet counters only when a three-bet was
 * faced with a four-bet option. Value multiplies the two ratios, and Denominator exposes all four
 * raw counts.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFourBetRangeBB : StatBase
    {
        /// <summary>
        /// Raised for every playable big-blind hand that gets past both early checks.
        /// </summary>
        private int sawFlop;
        private int couldFourBetSpecific;
        /// <summary>
        /// Big-blind hands with DidPfr set, whether or not the pot was unraised.
        /// </summary>
        private int couldRfiSpecific;
        private int didFourBet;
        /// <summary>
        /// Big-blind hands facing an unraised pot preflop; the divisor of the second ratio.
        /// </summary>
        private int couldSqueezeSpecific;
        /// <summary>
        /// Those unraised-pot hands where DidPfr was also set.
        /// </summary>
        private int didSqueeze;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.IsHandPlayable)
                return;

            if (playerhand.Position != PositionType.BigBlind)
                return;

            Interlocked.Increment(ref sawFlop);

            if (playerhand.DidPfr)
                Interlocked.Increment(ref couldRfiSpecific);

            // These counters are updated before the four-bet check below, so hands that return
            // there still count toward the raise ratio.
            if (playerhand.FacingUnraisedPotPreFlop)
            {
                Interlocked.Increment(ref couldSqueezeSpecific);
                if (playerhand.DidPfr)
                    Interlocked.Increment(ref didSqueeze);
            }

            // Both flags are required, whereas StatFourBet counts on CouldFourBet alone, so this
            // stat sees a narrower set of four-bet spots.
            if (!(playerhand.FacingPreFlopThreeBet && playerhand.CouldFourBet))
                return;

            Interlocked.Increment(ref couldFourBetSpecific);

            if (!playerhand.DidFourBet)
                return;

            Interlocked.Increment(ref didFourBet);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 Range - BB%"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Four Bet Factor - BB:  Your 3-Bet was raised, did you re-raise before calling? The second number is the number of spots where you could four bet from the Big Blind. The third is how many times you open raised from the Big Blind. The fourth is the number of times a big blind was raised. "; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Four bet " + didFourBet.ToString() + " time(s) when facing a 3-Bet, in spots: " + this.couldFourBetSpecific.ToString() + ". 3-Bet squeezed " + didSqueeze.ToString() + " time(s), while facing raises in spots: " + couldSqueezeSpecific.ToString(); } }
        /// <summary>
        /// Product of the two fractions: 2 four-bets in 8 spots (0.25) and 6 raises in 20 unraised
        /// pots (0.3) give 0.075m. If either divisor is zero the result is decimal.MinValue, even
        /// when the other ratio has data.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return (this.couldFourBetSpecific <= 0 || this.couldSqueezeSpecific <= 0) ? decimal.MinValue : (((decimal)this.didFourBet * 1.0m / (decimal)this.couldFourBetSpecific) * ((decimal)this.didSqueeze * 1.0m / (decimal)couldSqueezeSpecific)); } }
        /// <summary>
        /// Unlike the single-count stats, returns all four counts as decimals in the order
        /// didFourBet, didSqueeze, couldFourBetSpecific, couldSqueezeSpecific.
        /// </summary>
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return new Tuple<decimal, decimal, decimal, decimal>((decimal)this.didFourBet * 1.0m, (decimal)didSqueeze * 1.0m, (decimal)this.couldFourBetSpecific * 1.0m, (decimal)this.couldSqueezeSpecific * 1.0m); } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.FourBetPlus; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Fold to 3-Bet %;Fold to 2-Bet%;Fold vs 2-Bet"; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with every counter at zero.
            return new StatFourBetRangeBB();
        }
    }
}
