/*
 * Measures how often the flop action string starts with one fixed prefix, among flop spots facing
 * a continuation bet where the player bet or raised and did not check. Unlike the three-bet-pot
 * variant, no preflop pot type is required, so every such spot counts. ProcessPlayerHand fills
 * both counters, and Value and Denominator expose them.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseRaiseVsFlopCBet : StatBase
    {
        private int count;
        private int occurences;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Four gates apply: facing the continuation bet, having bet or raised on the flop, not
            // having checked, and having at least two flop action characters. Failing any of them
            // leaves both counters unchanged.
            if (!playerhand.FacingFlopContinuationBet || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1)
                return;

            Interlocked.Increment(ref count);

            // This is a prefix match, so any actions recorded after the fixed prefix still count
            // as an occurrence.
            if (!playerhand.FlopActionsString.StartsWith(StaticTools.Get(118050)))
                return;

            Interlocked.Increment(ref occurences);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284988); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285024); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285084); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(149672); }
        }

        public override string HeaderMouseOverText
        {
            // Uses the same text key as UserStatname, and so does MouseOverText below.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285084); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285084); }
        }

        public override object Value
        {
            // For example, 40 counted spots with 6 matching prefixes give 0.15. With zero counted
            // spots, decimal.MinValue is returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return count > 0 ? (decimal)(occurences) * 1.0m / (decimal)count : decimal.MinValue; }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return count;}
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
            // Creates a zeroed instance instead of copying the current counts.
            return new StatRaiseRaiseVsFlopCBet();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseRaiseVsFlopCBet()
        {
        }
    }
}
