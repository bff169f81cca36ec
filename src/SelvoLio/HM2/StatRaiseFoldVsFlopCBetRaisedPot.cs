/*
 * Measures how often a player who bet or raised the flop against a continuation bet shows a flop
 * action string starting with one fixed prefix, counting only raised pots with no three- or
 * four-bet. ProcessPlayerHand updates the two counters for each hand, Value and Denominator read
 * them, and the other properties return fixed labels and enum settings.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatRaiseFoldVsFlopCBetRaisedPot : StatBase
    {
        private int count;
        /// <summary>
        /// Never exceeds count, since it is incremented only after count on the same path.
        /// </summary>
        private int occurences;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hand is left uncounted unless the player faced a flop continuation bet, bet or
            // raised without checking, has at least two flop action characters, and neither made
            // nor faced a three- or four-bet. The bracketed clause passes if the player raised
            // preflop, faced a Raiser or RaiserPlusCallers action, or has more than one preflop
            // action character.
            if (!playerhand.FacingFlopContinuationBet || (!playerhand.DidPFR && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers && playerhand.PreflopActionsString.Length <= 1) || !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1 || playerhand.DidThreeBet || playerhand.FacingPreflopThreeBet || playerhand.DidFourBet || playerhand.FacingPreflopFourBet)
                return;

            // Atomic, so concurrent calls on one instance do not lose increments.
            Interlocked.Increment(ref count);

            if (!playerhand.FlopActionsString.StartsWith(StaticTools.Get(114282)))
                return;

            Interlocked.Increment(ref occurences);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(283798); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(283842); }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(283960); }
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
            get { return StaticTools.Get(284032); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StaticTools.Get(284090); }
        }

        public override object Value
        {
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
            // Gives a new instance whose counters start at zero, so the current tallies are not
            // copied.
            return new StatRaiseFoldVsFlopCBetRaisedPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRaiseFoldVsFlopCBetRaisedPot()
        {
        }
    }
}
