/*
 * Measures how often the player's three-bet against a steal ends the hand before the flop with a
 * single preflop action. Each ProcessPlayerHand call counts a qualifying attempt and, separately,
 * a success, and both counters are incremented atomically. They are combined only when Value is
 * read, giving a ratio that is averaged across results with the attempt count as Denominator.
 */
using SelvoLio.HM3;
using SelvoLio;
using LeakBuster2NL.Common;
using SelvoLio.HM2;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatRestealSuccess : StatBase
    {
        // Processing
        private int thefacingattempts = 0;
        /// <summary>
        /// Successes are counted only inside the attempt branch, so this never exceeds the attempt
        /// count and the ratio stays between 0 and 1.
        /// </summary>
        private int thefacingruns = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            
            // Both conditions must hold; a steal faced without a three-bet is ignored entirely.
            if (playerhand.FacingSteal && playerhand.DidThreeBet)
            {
                Interlocked.Increment(ref thefacingattempts);

                // A success needs the player not to have seen the flop and a preflop action string
                // of exactly one character.
                if (!playerhand.SawFlop && playerhand.PreflopActionsString.Length == 1)
                {
                    Interlocked.Increment(ref thefacingruns);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Restl%"; } }

        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Restealing Attempt Success Percentage (Only fold preflop)/(Attempts Faced)"; } }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }

        /// <summary>
        /// Example: 3 successes in 12 attempts gives 0.25. With no attempts the getter returns
        /// decimal.MinValue instead of dividing by zero.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return thefacingattempts > 0 ? (((decimal)thefacingruns * 1.0m) / ((decimal)thefacingattempts)) : decimal.MinValue; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return thefacingattempts; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.Steal; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "How often to do fold to steal attempts faced after 3betting"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone() { return new StatRestealSuccess(); }
    }
}
