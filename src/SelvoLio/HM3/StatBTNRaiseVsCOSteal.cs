/*
 * Measures how often the button raises when the cutoff was the first raiser. ProcessPlayerHand
 * keeps a hand only when the button faces a raiser, the first-limper position equals its enum's
 * zero value, the cutoff raised first, and stacks allow a three-bet. It counts those hands as
 * opportunities and counts the ones whose action string begins with a raise. Value reports the
 * ratio, Denominator the opportunity count, and MouseOverText both counts. Clone yields a new
 * instance with zeroed counters.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNRaiseVsCOSteal : StatBase
    {
        int OpportunityToRaiseVsCOSteal = 0;
        int informTimesRais = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.Button &&
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser &&
                playerhand.FirstLimperPositionType == 0 &&
                playerhand.FirstRaiserPositionType == PositionType.Cutoff &&
                !playerhand.No3BetPossibleDueToStackSizes
                )
            {
                // Atomic increments let parallel hand processing share one instance without losing
                // counts.
                Interlocked.Increment(ref OpportunityToRaiseVsCOSteal);
                // Counted only when the player's preflop action string starts with "R". Any
                // other first action is not counted as a raise here.
                if( playerhand.PreFlopActionsString.StartsWith("R") )
                    Interlocked.Increment(ref informTimesRais);
            }
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN vs CO Steal"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Deeptack"; }
        }


        public override string UserStatname
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTNvCOSteal"; }
        }
        
        public override StatCategories Category
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {  return StatCategories.vsSteal; }
        }


        public override string NumericalSortKey1
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "20A"; }
        }



        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN Defend vs CO steal Percent of times called or raised or reraised vs steal from CO [BTN,CO Open]";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN vs CO steal\r\nClick to open up more spot statistics details" + "\r\nOpportunities to Raise = " + OpportunityToRaiseVsCOSteal.ToString() + "\r\nInform times raised = " + informTimesRais.ToString();
            }
        }



        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // The int literal 0 in the false branch is converted to decimal, so the boxed
                // result is always a decimal. Example: 10 opportunities with 3 raises give 0.3. No
                // opportunities give 0, which matches a player who never raised, so Denominator is
                // what tells the two apart.
                return OpportunityToRaiseVsCOSteal > 0 ?
                    (decimal)informTimesRais * 1.0m / (decimal)OpportunityToRaiseVsCOSteal : 0;
            }
        }


        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return OpportunityToRaiseVsCOSteal;
            }
        }


        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatAggregators.Average; }
        }


        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
        {
            return new StatBTNRaiseVsCOSteal();
        }
    }
}
