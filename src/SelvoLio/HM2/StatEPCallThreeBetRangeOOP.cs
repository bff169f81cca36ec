/*
 * For the same gated early-position hands as the IP stat, it combines the rate of raising when
 * facing no raise or only limpers with the rate of calling a three-bet whose first three-bettor
 * was in neither blind. ProcessPlayerHand applies a shared playability, seat and stack-size check,
 * updates the raise pair, then the three-bet pair. Value multiplies the two ratios, and
 * Denominator and MouseOverText report the four counts. The raise counting matches the IP stat
 * line for line. For a hand that passes the shared checks and faces a three-bet, only one of the
 * two stats' three-bet counters can change.
 */
using SelvoLio.HM3;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;
using static System.String;
using Enumerable = System.Linq.Enumerable;
using Tuple = System.Tuple;

namespace SelvoLio.HM2
{
    public class StatEPCallThreeBetRangeOOP : StatBase
    {
        /// <summary>
        /// Folds, calls and raises against a three-bet from a seat other than either blind. It is
        /// the divisor of the first factor in Value.
        /// </summary>
        private int _epFacing3BetOOPOpportunityDenominator;
        /// <summary>
        /// Calls of such a three-bet, which form a subset of the previous count.
        /// </summary>
        private int _epFacing3BetOOPOpportunityNumerator;
        /// <summary>
        /// Chances to raise first, when facing no raise or only limpers. It is the divisor of the
        /// second factor in Value.
        /// </summary>
        private int _epFacing3BetOOPVsRaiseDenominator;
        /// <summary>
        /// Hands among those chances where DidPFR is set.
        /// </summary>
        private int _epFacing3BetOOPVsRaiseNumerator;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand rejected here changes none of the counters, including the three-bet pair
            // further down.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition || playerhand.NoPFRPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
                return;

            //  For PFR Stat
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper
                || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                // Incremented before the DidPFR check, so the raise count stays at or below this
                // value.
                Interlocked.Increment(ref _epFacing3BetOOPVsRaiseDenominator);

                if (playerhand.DidPFR)
                    Interlocked.Increment(ref _epFacing3BetOOPVsRaiseNumerator);
            }

            // For 3Bet Stat
            if (!playerhand.FacingPreflopThreeBet || playerhand.FirstThreebetPositionType == (short)PositionType.SmallBlind || playerhand.FirstThreebetPositionType == (short)PositionType.BigBlind)
                return;

            // Reached only when the player faces a three-bet and the first three-bettor's stored
            // position, compared as a short, is neither the small nor the big blind.
            if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
                Interlocked.Increment(ref _epFacing3BetOOPOpportunityDenominator);

            // A call also satisfied the response check above, so this count stays at or below the
            // opportunity count.
            if (playerhand.CalledPreflopThreeBet)
                Interlocked.Increment(ref _epFacing3BetOOPOpportunityNumerator);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The clone has all four counters at zero.
            return new StatEPCallThreeBetRangeOOP();
        }


        public override string Header
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189908);
            }
        }

        public override string SearchTerms
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(111498);
            }
        }


        public override string UserStatname
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189958);
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Filed under vsThreeBet, like the IP and non-split range stats.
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190006);
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Prints the call pair, then the raise pair, reusing the IP stat's last two text
                // fragments.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190218) + _epFacing3BetOOPOpportunityNumerator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(190272) + _epFacing3BetOOPOpportunityDenominator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189392) + _epFacing3BetOOPVsRaiseNumerator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189428) + _epFacing3BetOOPVsRaiseDenominator.ToString();
            }
        }

        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The result is 0 when either divisor is zero. For example, 1 call of 4 and 12
                // raises of 48 give 0.25 × 0.25 = 0.0625.
                return _epFacing3BetOOPOpportunityDenominator <= 0 || _epFacing3BetOOPVsRaiseDenominator <= 0
                    ? new decimal(0)
                    : (decimal)_epFacing3BetOOPOpportunityNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epFacing3BetOOPOpportunityDenominator * ( (decimal)_epFacing3BetOOPVsRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epFacing3BetOOPVsRaiseDenominator );
            }
        }

        public override object Denominator 
        { 
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Order is calls, raises, call divisor, raise divisor, each converted to decimal
                // through the 1.0 multiplier.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)_epFacing3BetOOPOpportunityNumerator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epFacing3BetOOPVsRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epFacing3BetOOPOpportunityDenominator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epFacing3BetOOPVsRaiseDenominator * new decimal( 10, 0, 0, false, (byte)1));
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
