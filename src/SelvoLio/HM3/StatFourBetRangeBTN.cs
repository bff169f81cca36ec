/*
 * Computes the same pair of rates as the big-blind version, but only for hands played from the
 * button. Each playable button hand updates the raise counters, and only hands that faced a
 * three-bet with a four-bet option move the four-bet counters. Value multiplies the four-bet
 * fraction by the raise fraction, and Denominator returns the raw counts behind both.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFourBetRangeBTN : StatBase
    {
        /// <summary>
        /// Raised once for every playable button hand that passes the position check.
        /// </summary>
        private int sawFlop;
        private int couldFourBetSpecific;
        /// <summary>
        /// Button hands where DidPfr was set, counted whether or not the pot was unraised.
        /// </summary>
        private int couldRfiSpecific;
        private int didFourBet;
        /// <summary>
        /// Button hands facing an unraised pot preflop; divisor of the raise ratio.
        /// </summary>
        private int couldSqueezeSpecific;
        /// <summary>
        /// Subset of those unraised-pot hands where the player also had DidPfr set.
        /// </summary>
        private int didSqueeze;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Unplayable hands and hands from any other seat are dropped before any counter moves.
            if (!playerhand.IsHandPlayable)
                return;

            if (playerhand.Position != PositionType.Button)
                return;

            Interlocked.Increment(ref sawFlop);

            if (playerhand.DidPfr)
                Interlocked.Increment(ref couldRfiSpecific);

            // Updated ahead of the four-bet check, so a hand can add to the raise counts even when
            // it never reaches the four-bet counters.
            if (playerhand.FacingUnraisedPotPreFlop)
            {
                Interlocked.Increment(ref couldSqueezeSpecific);
                if (playerhand.DidPfr)
                    Interlocked.Increment(ref didSqueeze);
            }

            // A three-bet must have been faced and a four-bet must have been possible; either flag
            // alone is not enough.
            if (!(playerhand.FacingPreFlopThreeBet && playerhand.CouldFourBet))
                return;

            // The four-bet divisor; didFourBet can only grow after this has been raised for the
            // same hand.
            Interlocked.Increment(ref couldFourBetSpecific);

            if (!playerhand.DidFourBet)
                return;

            Interlocked.Increment(ref didFourBet);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "F4 Range - BTN%"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Min4-Bet %;2-Bet%;2BET%;4-Bet%;4BET%;4-Bet%;Fold to 2-Bet;2-Bet"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "4-Bet%"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.FourBetPlus; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Your 4-Bet Range - BTN: Your 3-Bet was raised, did you re-raise before calling? The second number is the number of spots where you could four bet. The third is how many times you open raised from the button. The fourth is the number of times the button was raised. "; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Four bet " + didFourBet.ToString() + " time(s) when facing a 3-Bet, in spots: " + this.couldFourBetSpecific.ToString() + ". 3-Bet squeezed " + didSqueeze.ToString() + " time(s), while facing raises in spots: " + couldSqueezeSpecific.ToString(); } }
        /// <summary>
        /// Example: 1 four-bet in 4 spots (0.25) times 10 raises in 25 unraised pots (0.4) gives
        /// 0.1m. Either divisor at zero yields decimal.MinValue.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return (this.couldFourBetSpecific <= 0 || this.couldSqueezeSpecific <= 0) ? decimal.MinValue : (((decimal)this.didFourBet * 1.0m / (decimal)this.couldFourBetSpecific) * ((decimal)this.didSqueeze * 1.0m / (decimal)couldSqueezeSpecific)); } }
        /// <summary>
        /// Four decimals in the order didFourBet, didSqueeze, couldFourBetSpecific,
        /// couldSqueezeSpecific, rather than one count.
        /// </summary>
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return new Tuple<decimal, decimal, decimal, decimal>((decimal)this.didFourBet * 1.0m, (decimal)didSqueeze * 1.0m, (decimal)this.couldFourBetSpecific * 1.0m, (decimal)this.couldSqueezeSpecific * 1.0m); } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new, empty instance; counts are not copied.
            return new StatFourBetRangeBTN();
        }
    }
}
