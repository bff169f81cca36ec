/*
 * For each Cutoff hand that passes the playability and stack-size guards, ProcessPlayerHand
 * updates two tallies. It counts raise-first chances in unopened or limped pots, and how often the
 * player raised. It also counts 3-bets from a non-blind seat that the player answered, and how
 * often the answer was a call. Value multiplies the call rate by the raise-first rate.
 * MouseOverText and Denominator expose the same four counters that ProcessPlayerHand fills.
 */
namespace SelvoLio.HM3
{
    public class StatCOCallThreeBetRangeOOP : StatBase
    {
        /// <summary>
        /// Counts Cutoff hands that passed the entry guards and faced an unopened pot or one or
        /// more limpers; this is the raise-first rate's denominator.
        /// </summary>
        private int pfrOpportunities;
        private int pfrMade;
        /// <summary>
        /// Counts 3-bets from a non-blind seat that were folded to, called or re-raised. Every hand
        /// added to threeBetsCalled is also added here, so the call rate stays between 0 and 1.
        /// </summary>
        private int threeBetsActedOn;
        private int threeBetsCalled;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // If any guard fails, all four counters stay untouched, including the raise-first pair
            // below.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.Cutoff || playerhand.NoPfrPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
            {
                return;
            }
            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                // Interlocked.Increment makes each increment atomic, so concurrent
                // ProcessPlayerHand calls do not lose counts.
                System.Threading.Interlocked.Increment(ref pfrOpportunities);
                if (playerhand.DidPfr)
                {
                    System.Threading.Interlocked.Increment(ref pfrMade);
                }
            }
            // Hands whose first 3-bettor sat in a blind stop here. They keep any raise-first
            // count already added above.
            if (!playerhand.FacingPreFlopThreeBet || playerhand.FirstThreeBetPositionType == (short)PositionType.SmallBlind || playerhand.FirstThreeBetPositionType == (short)PositionType.BigBlind)
            {
                return;
            }
            // A 3-bet with none of the three response flags set adds to neither counter, because
            // the call check below needs one of those same flags.
            if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
            {
                System.Threading.Interlocked.Increment(ref threeBetsActedOn);
            }
            if (!playerhand.CalledPreFlopThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref threeBetsCalled);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "C-Call"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO flat vs 3-Bet Range OOP %"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO Flat-Call 3-Bet Rng (OOP)"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO flat 3-Bet Rng OOP"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Cutoff's call 3-Bet in position - out of position"; }
        }
        public override string MouseOverText
        {
            // The lines show threeBetsCalled, threeBetsActedOn, pfrMade and pfrOpportunities, in
            // that order, each as a raw count.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Bet3 Made OOP:" + this.threeBetsCalled.ToString() + "\r\nBet3 Possible OOP: " + this.threeBetsActedOn.ToString() + "\r\nFolds \" to Bet3: " + this.pfrMade.ToString() + "\r\nOpportunities For Bet3: " + this.pfrOpportunities.ToString(); }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                object result;
                // Both denominators must be positive. If either is zero the result is 0m, not the
                // decimal.MinValue that the single-rate stats in this namespace return.
                if (this.threeBetsActedOn > 0 && this.pfrOpportunities > 0)
                {
                    // new decimal(10, 0, 0, false, 1) is 1.0, so the multiplication turns the
                    // count into a decimal without changing it, and the division is decimal rather
                    // than integer. Example: 4 calls of 10 answered 3-bets gives 0.4, and 6 raises
                    // of 20 chances gives 0.3.
                    decimal callRate = new decimal(this.threeBetsCalled) * new decimal(10, 0, 0, false, 1) / this.threeBetsActedOn;
                    decimal pfrRate = new decimal(this.pfrMade) * new decimal(10, 0, 0, false, 1) / this.pfrOpportunities;
                    // With the example above, Value is 0.4 × 0.3 = 0.12. The result is a fraction
                    // and is not scaled to 100.
                    result = callRate * pfrRate;
                }
                else
                {
                    result = 0m;
                }
                return result;
            }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Tuple order is calls, raises first, answered 3-bets, then raise-first chances,
                // each turned into a decimal by multiplying by 1.0.
                System.Tuple<decimal, decimal, decimal, decimal> result = new System.Tuple<decimal, decimal, decimal, decimal>(new decimal(this.threeBetsCalled) * new decimal(10, 0, 0, false, 1), new decimal(this.pfrMade) * new decimal(10, 0, 0, false, 1), new decimal(this.threeBetsActedOn) * new decimal(10, 0, 0, false, 1), new decimal(this.pfrOpportunities) * new decimal(10, 0, 0, false, 1));
                return result;
            }
        }
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with every counter at zero, not a copy of the current counts.
            return new StatCOCallThreeBetRangeOOP();
        }
    }
}
