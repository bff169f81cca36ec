/*
 * For playable early-position hands where stack sizes allow both a preflop raise and a three-bet,
 * it combines two rates. One is how often the player raises when facing no raise or only limpers.
 * The other is how often the player calls a three-bet whose first three-bettor sat in the small or
 * big blind. ProcessPlayerHand stops at the first failed check, so the three-bet counters only see
 * hands that passed the shared stack-size check. Value multiplies the two ratios, and Denominator
 * exposes the four counts. The OOP stat uses the same early checks and raise counters but keeps
 * three-bets from every seat other than the blinds.
 */
using SelvoLio.HM3;
using System;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using static System.String;
using Enumerable = System.Linq.Enumerable;
using Tuple = System.Tuple;

namespace SelvoLio.HM2
{
    public class StatEPCallThreeBetRangeIP : StatBase
    {
        /// <summary>
        /// Hands that folded to, called or raised a three-bet first made from a blind. It is the
        /// divisor of the first factor in Value.
        /// </summary>
        private int _epFacing3BetIPOpportunityDenominator;
        /// <summary>
        /// Calls of such a three-bet; every hand counted here was also counted in the field above.
        /// </summary>
        private int _epFacing3BetIPOpportunityNumerator;
        /// <summary>
        /// Hands facing no raise or only limpers, meaning chances to raise first. It is the divisor
        /// of the second factor in Value.
        /// </summary>
        private int _epFacing3BetIPVsRaiseDenominator;
        /// <summary>
        /// Of those chances, the hands where DidPFR is set.
        /// </summary>
        private int _epFacing3BetIPVsRaiseNumerator;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand that is unplayable, not in early position, or limited by either stack-size
            // flag adds to none of the four counters.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition || playerhand.NoPFRPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
                return;

            //  For PFR Stat
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                // Counted before the DidPFR check, so every raise counted below is also counted
                // here.
                Interlocked.Increment(ref _epFacing3BetIPVsRaiseDenominator);

                if (playerhand.DidPFR)
                    Interlocked.Increment(ref _epFacing3BetIPVsRaiseNumerator);
            }

            // For 3Bet Stat
            if (!playerhand.FacingPreflopThreeBet || playerhand.FirstThreebetPositionType != (short)PositionType.SmallBlind && playerhand.FirstThreebetPositionType != (short)PositionType.BigBlind)
                return;

            // Reached only when the player faces a three-bet and the stored position of the first
            // three-bettor is the small or big blind. The enum values are cast to short to match
            // that field's type.
            if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
                Interlocked.Increment(ref _epFacing3BetIPOpportunityDenominator);

            // A call also met the check above, so the numerator cannot pass the denominator.
            if (playerhand.CalledPreflopThreeBet)
                Interlocked.Increment(ref _epFacing3BetIPOpportunityNumerator);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone starts with all four counters at zero.
            return new StatEPCallThreeBetRangeIP();
        }


        public override string Header
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189504);
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The range stats share this search-terms argument.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111498);
            }
        }


        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189552);
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shares the vsThreeBet category with the other range stats.
                return StatCategories.vsThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111682);
            }
        }

        public override string HeaderMouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189598);
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Prints the call pair first and the raise pair second.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189808) + _epFacing3BetIPOpportunityNumerator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189860) + _epFacing3BetIPOpportunityDenominator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189392) + _epFacing3BetIPVsRaiseNumerator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189428) + _epFacing3BetIPVsRaiseDenominator.ToString();
            }
        }

        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Either empty divisor yields 0. Otherwise the value is (calls / responses) ×
                // (raises / chances). For example, 3 of 6 and 10 of 40 give 0.5 × 0.25 = 0.125.
                return _epFacing3BetIPOpportunityDenominator <= 0 || _epFacing3BetIPVsRaiseDenominator <= 0
                    ? new decimal(0)
                    : (decimal)_epFacing3BetIPOpportunityNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epFacing3BetIPOpportunityDenominator * ( (decimal)_epFacing3BetIPVsRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epFacing3BetIPVsRaiseDenominator );
            }
        }

        public override object Denominator 
        { 
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Order is calls, raises, then their two divisors, matching the order of the
                // factors in Value.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)_epFacing3BetIPOpportunityNumerator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epFacing3BetIPVsRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epFacing3BetIPOpportunityDenominator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epFacing3BetIPVsRaiseDenominator * new decimal( 10, 0, 0, false, (byte)1));
            }
        }

        public override StatAggregators Aggregator
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
    }
}
