/*
 * Counts button hands where a steal was possible and made and the player has more than one preflop
 * action. It also counts how many of those hands have a preflop action string exactly equal to one
 * fixed value. ProcessPlayerHand feeds both counters, Value turns them into a ratio, and
 * MouseOverText shows both raw numbers between two fixed labels.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseFromBTNvsResteal : StatBase
    {
        private int count;
        private int occurences;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Requires more than one preflop action character, so a hand with a single recorded
            // preflop action never enters count.
            if (playerhand.Position != PositionType.Button || playerhand.PreflopActionsString.Length <= 1 || playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            Interlocked.Increment(ref count);

            // This is whole-string equality, not a prefix test. Any preflop action beyond the
            // fixed value keeps the hand out of occurences, while it still stays in count.
            if (!(playerhand.PreflopActionsString == StaticTools.Get(118050)))
                return;

            Interlocked.Increment(ref occurences);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284176); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284228); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284280); }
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
            // Eight counted hands with two matches give 0.25, and zero counted hands give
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
            // Returns a fresh instance with zero counters, not a copy of this instance's tallies.
            return new StatRaiseFromBTNvsResteal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseFromBTNvsResteal()
        {
        }
    }
}
