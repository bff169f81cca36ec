/*
 * Measures how often the button re-raises in hands flagged as facing a squeeze as caller.
 * ProcessPlayerHand screens each hand on that flag, button position and a stack test that allows a
 * four-bet. It drops one all-in action pattern, then counts opportunities and re-raises. Value
 * gives the ratio, Denominator the opportunity count, and Clone a new instance with zeroed
 * counters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNReraiseSqueezeAsCaller : StatBase
    {
        int OpportunityToBeCallerPFR = 0;
        int informTimesRais = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // By De Morgan this excludes a hand only when both hold: all-in preflop and an action
            // string of exactly "FCCRA". Example: an all-in hand with "CRA" still qualifies, and a
            // hand with "FCCRA" that is not all-in qualifies too.
            if (playerhand.FacingSqueezeAsCaller && (!playerhand.AllInOnPreFlop || playerhand.PreFlopActionsString != "FCCRA") &&
                playerhand.Position == PositionType.Button && !playerhand.No4BetPossibleDueToStackSizes )
            {
                // Interlocked makes each increment atomic across concurrent calls.
                Interlocked.Increment(ref OpportunityToBeCallerPFR);
                // Counted only when the action string starts with "CR", matched by prefix; any
                // other string leaves this count unchanged.
                if (playerhand.PreFlopActionsString.StartsWith("CR"))
                    Interlocked.Increment(ref informTimesRais);
            }
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN v3-Bet Squeeze As Caller"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Deeptack"; }
        }


        public override string UserStatname
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN v3-Bet Squeeze As Caller"; }
        }
        
        public override StatCategories Category
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {  return StatCategories.vsSqueezer; }
        }


        /// <summary>
        /// This shares the key "10B" with StatBTNReraiseSqueezeAsRaiser, so the two cannot be
        /// ordered by this key alone.
        /// </summary>
        public override string NumericalSortKey1
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "10B"; }
        }



        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN v3Bet SQ as caller Percent of times 4Bet when called a squeeze, name of site statistic: not in HM3 [BTN,SQ-Call]";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN all in v3 bet\r\nClick to open up more spot statistics details" + "\r\nOpportunities to Raise = " + OpportunityToBeCallerPFR.ToString() + "\r\nInform 4B times = " + informTimesRais.ToString();
            }
        }



        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Returns the decimal fraction: for example, 4 opportunities and 1 re-raise give
                // 0.25. With no opportunities the int 0 is converted to decimal and returned.
                return OpportunityToBeCallerPFR > 0 ?
                    (decimal)informTimesRais * 1.0m / (decimal)OpportunityToBeCallerPFR : 0;
            }
        }


        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return OpportunityToBeCallerPFR;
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
            return new StatBTNReraiseSqueezeAsCaller();
        }
    }
}
