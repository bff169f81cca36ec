/*
 * Combines two early-position ratios into one value. The first ratio covers playable hands facing
 * no raise or only limpers, where stack sizes allow a raise and a three-bet, and counts those
 * whose action string starts with a fixed prefix. The second ratio covers playable hands facing a
 * preflop three-bet that folded, called or raised, and counts those that called. ProcessPlayerHand
 * runs the two checks one after the other on the same hand, so one hand can add to both pairs of
 * counters. Value multiplies the two ratios, Denominator returns all four counts as a tuple, and
 * MouseOverText prints them. Clone returns an instance with every counter at zero.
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
    public class StatEPCallThreeBetRange : StatBase
    {
        /// <summary>
        /// Playable early-position hands facing no raise or only limpers, where the stack-size
        /// flags allow both a preflop raise and a three-bet.
        /// </summary>
        private int _epThreeBetDenominator;
        /// <summary>
        /// Early-position hands facing no raise whose action string starts with a fixed prefix.
        /// This count also checks the playable and stack-size flags that the denominator checks.
        /// </summary>
        private int _epThreeBetNumerator;
        /// <summary>
        /// Early-position playable hands facing a three-bet that folded, called or raised. It is
        /// the divisor of the first factor in Value.
        /// </summary>
        private int _epThreeBetVsRaiseDenominator;
        /// <summary>
        /// Calls of that three-bet, a subset of the count above.
        /// </summary>
        private int _epThreeBetVsRaiseNumerator;
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The first block is skipped entirely for any other seat. The second check below tests
            // the position again, on its own.
            if (playerhand.Position == PositionType.EarlyPosition)
            {
                // These three facing types are the cases where no raise has been made before the
                // player acts.
                if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened
                    || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper
                    || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    // The numerator uses the denominator's conditions plus the action prefix, so it
                    // counts a subset of the denominator.
                    if (playerhand.IsHandPlayable && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes
                        && playerhand.PreflopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500)))
                        Interlocked.Increment(ref _epThreeBetNumerator);

                    // This repeats the numerator's flag checks without the prefix test. A change
                    // to one condition must be made to both, or the numerator can stop being a
                    // subset of this count.
                    if (playerhand.IsHandPlayable && !playerhand.NoPFRPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
                        Interlocked.Increment(ref _epThreeBetDenominator);
                }
            }

            // Unlike the first block, this check ignores the stack-size flags. A hand excluded
            // above for stack sizes can still count here.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition || !playerhand.FacingPreflopThreeBet)
                return;

            // A hand facing a three-bet with none of the three response flags set is not counted
            // as an opportunity.
            if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
                Interlocked.Increment(ref _epThreeBetVsRaiseDenominator);

            // A call also meets the check above, so this count never exceeds the opportunity
            // count.
            if (playerhand.CalledPreflopThreeBet)
                Interlocked.Increment(ref _epThreeBetVsRaiseNumerator);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an instance whose four counters all start at zero.
            return new StatEPCallThreeBetRange();
        }


        public override string Header
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189028);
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189070);
            }
        }

        public override StatCategories Category
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Filed under the vsThreeBet category.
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
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189110);
            }
        }

        public override string MouseOverText
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Prints the call pair first and the opening-prefix pair second. The last two text
                // fragments are the same ones the IP and OOP stats use.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189304) + _epThreeBetVsRaiseNumerator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189350) + _epThreeBetVsRaiseDenominator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189392) + _epThreeBetNumerator.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(189428) + _epThreeBetDenominator.ToString();
            }
        }

        public override object Value
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // If either divisor is zero the result is 0, not decimal.MinValue as in the
                // squeeze stats. Otherwise the value is (calls / responses) × (prefix hands /
                // openings). For example, 2 of 8 and 5 of 20 give 0.25 × 0.25 = 0.0625. Each 1.0
                // factor leaves the values unchanged.
                return _epThreeBetVsRaiseDenominator <= 0 || _epThreeBetDenominator <= 0
                    ? new decimal(0)
                    : (decimal)_epThreeBetVsRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epThreeBetVsRaiseDenominator * ( (decimal)_epThreeBetNumerator * new decimal( 10, 0, 0, false, (byte)1) / (decimal)_epThreeBetDenominator );
            }
        }

        public override object Denominator 
        { 
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Order is call count, prefix count, then their two divisors, matching the order
                // of the factors in Value. Each count is converted to decimal through the 1.0
                // multiplier.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)_epThreeBetVsRaiseNumerator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epThreeBetNumerator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epThreeBetVsRaiseDenominator * new decimal( 10, 0, 0, false, (byte)1), (decimal)_epThreeBetDenominator * new decimal( 10, 0, 0, false, (byte)1));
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
