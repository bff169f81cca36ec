/*
 * Applies the same flop measurement as the unrestricted raise-versus-continuation-bet stat, but
 * only to pots where the player made or faced a preflop three-bet. ProcessPlayerHand applies the
 * gates, increments count, and then increments occurences when the flop action string begins with
 * the fixed prefix. Value reports occurences over count.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseRaiseVsFlopCBet3BetPot : StatBase
    {
        private int count;
        private int occurences;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The bracketed clause rejects a hand only when the player neither three-bet nor faced
            // a three-bet. Four-bet flags are not checked, so a hand that also involved one still
            // counts if a three-bet flag is set.
            if (!playerhand.FacingFlopContinuationBet || (!playerhand.DidThreeBet && !playerhand.FacingPreflopThreeBet) || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1)
                return;

            // The increment is atomic, so parallel processing of hands on one instance does not
            // drop counts.
            Interlocked.Increment(ref count);

            // Uses the same prefix key as the unrestricted variant, so the two ratios differ only
            // in which hands reach count.
            if (!playerhand.FlopActionsString.StartsWith(StaticTools.Get(118050)))
                return;

            Interlocked.Increment(ref occurences);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285136); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285190); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285294); }
        }
        
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(146706); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285370); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(285440); }
        }

        public override object Value
        {
            // For example, 9 counted three-bet-pot spots with 3 matches give 0.333... in decimal,
            // and zero counted spots give decimal.MinValue.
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
            // Returns a new instance with zeroed counters; this instance's tallies are not carried
            // over.
            return new StatRaiseRaiseVsFlopCBet3BetPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseRaiseVsFlopCBet3BetPot()
        {
        }
    }
}
