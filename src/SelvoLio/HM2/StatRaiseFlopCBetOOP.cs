/*
 * Counts how often a player who checked the flop and then faced a continuation bet raises it,
 * giving a check-raise-the-c-bet percentage. The structure matches the in-position variant:
 * ProcessPlayerHand filters each hand into the denominator and numerator counters, and the Value,
 * Denominator and MouseOverText getters read them.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using static SelvoLio.StringResources.Lookup;

namespace SelvoLio.HM2
{
    public class StatRaiseFlopCBetOOP : StatBase
    {
        /// <summary>
        /// Chances seen so far. It is incremented atomically so that parallel hand processing keeps
        /// an exact count.
        /// </summary>
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The flop check is required here, and the stack-size test is on
            // NoFlopSecondRaisePossibleDueToStackSizes rather than on the first-raise flag.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckFlop && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
            {
                Interlocked.Increment(ref _denom);

                // Only hands that passed the check-first filter can reach this test, so every
                // raise counted here came after the player's own flop check.
                if (playerhand.RaisedFlopContinuationBet)
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        /// <summary>
        /// The new instance starts at zero on both counters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFlopCBetOOP(); }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-BTN"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-BTN raise-vs-cbet-btn raise-vs-continuation-bet-btn"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raise vs OOP Continuation\n-bet On Flop as Pfr"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "130001"; } }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs OOP Continuation-bet on the Flop as Pfr";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return GetString(125608) + _denom.ToString()
                    + GetString(281134) + _num.ToString();
            }
        }

        /// <summary>
        /// Returns decimal.MinValue when there were no chances. Otherwise it returns the share: for
        /// example, 1 raise in 4 chances gives 0.25.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
