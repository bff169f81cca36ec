/*
 * Measures how often the button re-raises in hands flagged as facing a squeeze as raiser.
 * ProcessPlayerHand keeps such hands on the button where stacks allow a four-bet, leaving out an
 * all-in hand whose action string is exactly "FCRCA". Qualifying hands raise the opportunity
 * count, and those whose action string starts with "RR" also raise informTimesRais. Value,
 * Denominator and MouseOverText read these counters, and Clone starts a new instance at zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatBTNReraiseSqueezeAsRaiser : StatBase
    {
        int OpportunityToBeCallerPFR = 0;
        int informTimesRais = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The exclusion applies only when the hand is all-in preflop and the string equals
            // "FCRCA" exactly; either condition alone does not drop the hand. Example: an all-in
            // "RRA" hand still counts as an opportunity.
            if (playerhand.FacingSqueezeAsRaiser && (!playerhand.AllInOnPreFlop || playerhand.PreFlopActionsString != "FCRCA") &&
                playerhand.Position == PositionType.Button && !playerhand.No4BetPossibleDueToStackSizes)
            {
                // Opportunities and raises are counted with atomic increments, so concurrent
                // ProcessPlayerHand calls on one instance lose no counts.
                Interlocked.Increment(ref OpportunityToBeCallerPFR);
                // Counted only when the action string starts with "RR". Since that can never
                // begin "FCRC", the excluded all-in string is never counted here anyway.
                if (playerhand.PreFlopActionsString.StartsWith("RR"))
                    Interlocked.Increment(ref informTimesRais);
            }
        }


        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTN v3-Bet Squeeze As Raiser"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return "Deeptack"; }
        }


        public override string UserStatname
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "BTNvV3-Bet Squeeze As Raiser"; }
        }
        
        public override StatCategories Category
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {  return StatCategories.vsSqueezer; }
        }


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
                return "BTN All In as v3-Bet and called a Squeeze, Raised Percent of times raised when called a squeeze, name of site statistic: not in HM3 [BTN,SQC]";
            }
        }


        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return "BTN all in v3 bet\r\nClick to open up more spot statistics details" + "\r\nOpportunities to Raise = " + OpportunityToBeCallerPFR.ToString() + "\r\nInform times raised = " + informTimesRais.ToString();
            }
        }



        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                // Example: 6 opportunities with 3 "RR" hands give 0.5. With none, the false
                // branch's 0 becomes decimal 0, unlike the decimal.MinValue used by StatBTNLVPIP,
                // so callers see 0 rather than a sentinel.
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
            // This builds a new instance rather than a copy, so the clone's counters start at
            // zero.
            return new StatBTNReraiseSqueezeAsRaiser();
        }
    }
}
