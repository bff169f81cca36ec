/*
 * Tracks how often a player who faces a flop continuation bet in a preflop 3-bet pot raises it, as
 * a percentage stat. Each hand passes through ProcessPlayerHand. A hand that qualifies adds one to
 * the denominator counter, and a hand with a detected raise also adds one to the numerator
 * counter. Value, Denominator and MouseOverText read those two counters. The counters only grow,
 * so one instance collects a whole sample, and Clone supplies an empty instance to start another.
 */
using SelvoLio.HM3;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using static SelvoLio.StringResources.Lookup;

namespace SelvoLio.HM2
{
    public class StatRaiseFlopCBet3BetPot : StatBase
    {
        /// <summary>
        /// Counts qualifying chances to raise the c-bet. Both counters use Interlocked.Increment so
        /// that concurrent ProcessPlayerHand calls do not lose updates.
        /// </summary>
        int _denom = 0;
        int _num = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand qualifies only when the player faced a flop c-bet and stacks still allow a
            // first flop raise. The preflop action string must also be at most two characters
            // long. The pot must have been 3-bet, by the player or against them, and no 4-bet may
            // have been made or faced.
            if (playerhand.FacingFlopContinuationBet && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes 
                && playerhand.PreflopActionsString.Length <3 
                && ((playerhand.FacingPreflopThreeBet || playerhand.DidThreeBet) 
                || (playerhand.CouldThreeBet && playerhand.PreflopActionsString == "R3.1C"))
                && !playerhand.FacingPreflopFourBet && !playerhand.DidFourBet && playerhand.PreflopActionsString.Length <= 2) 
            {
                Interlocked.Increment(ref _denom);

                //Prior to the switch to SharkScope database builds from 1.2, FlopActionsString was not 
                //always correct in 3 bet pot flop CBet situations. Use the presence of "R" if it is
                //missing because of this error.
                if (playerhand.RaisedFlopContinuationBet || playerhand.FlopActionsString.StartsWith("R"))
                {

                    // A hand reaches the numerator only if it was already counted in the
                    // denominator, so _num can never exceed _denom.
                    Interlocked.Increment(ref _num);
                }
            }
        }

        /// <summary>
        /// Returns a new instance whose counters both start at zero. Counts already gathered are
        /// not carried over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFlopCBet3BetPot(); }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-3B"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-3BX raise-vs-continuation-bet-3bet-pot"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raise vs Continuation-bet\n3-bet Pot"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.ThreeBetPots; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "100001"; } }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs Continuation-bet - 3-bet pot";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return GetString(125608) + _denom.ToString()
                    + GetString(226220) + _num.ToString();
            }
        }

        /// <summary>
        /// With no qualifying hands this returns decimal.MinValue, so an empty sample stays
        /// distinct from 0%. Otherwise it returns the fraction: for example, 3 raises over 12
        /// chances gives 0.25.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
