/*
 * Counts small-blind hands where a steal was possible and made, more than one preflop action
 * exists and a four-bet was available. It also counts how many of those hands ended with the
 * player four-betting. ProcessPlayerHand updates the counters, Value divides them, and
 * MouseOverText prints them between fixed labels.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseFromSBvsResteal : StatBase
    {
        private int count;
        private int occurences;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // CouldFourBet is part of the gate, so hands where a four-bet was not an option never
            // reach count and cannot dilute the ratio.
            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade || playerhand.PreflopActionsString.Length <= 1 || !playerhand.CouldFourBet || playerhand.Position != PositionType.SmallBlind)
                return;

            Interlocked.Increment(ref count);

            // Unlike the button and cutoff stats, the numerator here depends on the DidFourBet
            // flag instead of comparing the preflop action string.
            if (!playerhand.DidFourBet)
                return;

            Interlocked.Increment(ref occurences);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284760); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284810); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(126996) + count + StaticTools.Get(284450) + occurences; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(127072); }
        }

        public override object Value
        {
            // For example, 10 gated hands with 3 four-bets give 0.3, and no gated hands give
            // decimal.MinValue.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return count > 0 ? (decimal)(occurences) * 1.0m / (decimal)count : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return count;}
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Steal; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                return StatAggregators.Average;                
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with the counters reset to zero.
            return new StatRaiseFromSBvsResteal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseFromSBvsResteal()
        {
        }
    }
}
