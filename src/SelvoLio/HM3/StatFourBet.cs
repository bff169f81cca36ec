/*
 * Counts how often a player four-bet when given the chance and turns those two counts into a
 * fraction. Each hand fed to ProcessPlayerHand can raise the counters, and the getters read them
 * to build the value, tooltip and denominator.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFourBet : StatBase
    {
        /// <summary>
        /// Hands where CouldFourBet was true; this is the divisor of Value and the number returned
        /// as Denominator.
        /// </summary>
        private int couldFourBet;
        /// <summary>
        /// Only hands already counted as opportunities can land here; DidFourBet without
        /// CouldFourBet is never counted.
        /// </summary>
        private int didFourBet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.CouldFourBet)
                return;

            // Interlocked keeps the counts exact if hands are processed on several threads at
            // once.
            Interlocked.Increment(ref couldFourBet);

            if (!playerhand.DidFourBet)
                return;

            Interlocked.Increment(ref didFourBet);
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "4-BET %"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "4-BET %;2-BET %;2BET%;4BET%;4-BET%;2-BET"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "4-BET%"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.FourBetPlus; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Your 4-Bet %: Your 3-Bet was raised, did you re-raise before calling? (This stat only counts times you're facing a 3-Bet)"; } }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "You had the opportunity to four bet in " + this.couldFourBet.ToString() + " spots, and did " + didFourBet.ToString(); } }
        /// <summary>
        /// A plain fraction, not scaled by 100: 3 four-bets in 12 spots gives 0.25m. With no spots,
        /// decimal.MinValue is returned instead of dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return ((this.couldFourBet > 0) ? ((decimal)this.didFourBet * 1.0m / (decimal)this.couldFourBet) : decimal.MinValue); } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.couldFourBet; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with both counters at zero; counts are not carried over.
            return new StatFourBet();
        }
    }
}
