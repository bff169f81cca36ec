/*
 * Estimates how often the button player ends up calling a three-bet, as the product of two rates.
 * The first is the preflop raise rate when the pot is unopened or has only limpers. The second is
 * the call rate among three-bets the player answered. ProcessPlayerHand keeps only playable button
 * hands where stack sizes allow both a raise and a three-bet, then feeds four counters. Value
 * multiplies the two ratios, and Denominator exposes all four raw counts in a tuple. The text
 * properties return fixed strings fetched by number, and Clone returns an instance with all
 * counters at zero.
 */
using System;

namespace SelvoLio.HM3
{
    
    
    public class StatBTNCallThreeBetRange : StatBase
    {
        
        /// <summary>
        /// Hands in which action reached the player unopened, or with one or more limpers; this is
        /// the divisor of the raise rate.
        /// </summary>
        private int raiseFirstInOpportunities;
        
        /// <summary>
        /// Subset of raiseFirstInOpportunities in which DidPfr was true.
        /// </summary>
        private int preFlopRaises;
        
        /// <summary>
        /// Faced three-bets that the player folded to, called or raised. A faced three-bet with
        /// none of those three flags set stays out of this divisor.
        /// </summary>
        private int threeBetsAnswered;
        
        /// <summary>
        /// Faced three-bets that were called. This is a subset of threeBetsAnswered, because a call
        /// also passes the answered test.
        /// </summary>
        private int threeBetCalls;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Any one of these rejects the hand: not playable, not on the button, or stacks too
            // short for a preflop raise or for a three-bet.
            if (((playerhand.IsHandPlayable == false) 
                        || ((playerhand.Position != PositionType.Button) 
                        || ((playerhand.NoPfrPossibleDueToStackSizes == true) 
                        || (playerhand.No3BetPossibleDueToStackSizes == true)))))
            {
                return;
            }
            // Counts as a raise opportunity for unopened pots and limped pots only; facing a raise
            // is not included.
            if ((((playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened) 
                        || ((playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper) 
                        || (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)) == true)))
            {
                System.Threading.Interlocked.Increment(ref this.raiseFirstInOpportunities);
                if ((playerhand.DidPfr == true))
                {
                    System.Threading.Interlocked.Increment(ref this.preFlopRaises);
                }
            }
            // The raise-rate counters above are updated before this check, so hands without a
            // three-bet still feed them.
            if ((playerhand.FacingPreFlopThreeBet == false))
            {
                return;
            }
            // Only a recorded fold, call or raise reaches threeBetsAnswered.
            if ((playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet))
            {
                System.Threading.Interlocked.Increment(ref this.threeBetsAnswered);
            }
            if ((playerhand.CalledPreFlopThreeBet == false))
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref this.threeBetCalls);
        }
        
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111454);
            }
        }
        
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111498);
            }
        }
        
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111634);
            }
        }
        
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsThreeBet;
            }
        }
        
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111682);
            }
        }
        
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111722);
            }
        }
        
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The four counts appear in this order: calls, answered, raises, opportunities.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111918) + this.threeBetCalls.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111966) + this.threeBetsAnswered.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112010) + this.preFlopRaises.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112048) + this.raiseFirstInOpportunities.ToString();
            }
        }
        
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Both divisors must be positive; otherwise it returns 0M. For example, 6 calls of
                // 10 answered three-bets (0.6) times 20 raises in 80 opportunities (0.25) gives
                // 0.15.
                return ((this.threeBetsAnswered > 0) 
                            && (this.raiseFirstInOpportunities > 0)) ? ((decimal)((this.threeBetCalls * 1.0M) / this.threeBetsAnswered) * (decimal)((this.preFlopRaises * 1.0M) / this.raiseFirstInOpportunities)) : 0M;
            }
        }
        
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Tuple order is calls, raises, answered, opportunities: the two numerators first,
                // then their divisors in the same order. Readers must unpack it by position.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)(this.threeBetCalls * 1.0M), (decimal)(this.preFlopRaises * 1.0M), (decimal)(this.threeBetsAnswered * 1.0M), (decimal)(this.raiseFirstInOpportunities * 1.0M));
            }
        }
        
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }
        
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with all four counters at zero.
            return new StatBTNCallThreeBetRange();
        }
    }
}
