/*
 * Measures how often a player raises a flop continuation bet when they did not check the flop
 * first, reported as a percentage. ProcessPlayerHand decides, for each hand, whether it is a
 * chance and whether the player took it. The result goes into two counters that the Value,
 * Denominator and MouseOverText getters read back.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using static SelvoLio.StringResources.Lookup;

namespace SelvoLio.HM2
{
    public class StatRaiseFlopCBetIP : StatBase
    {
        /// <summary>
        /// Number of qualifying chances. It only grows, and only through Interlocked, so hands can
        /// be processed in parallel.
        /// </summary>
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hand counts as a chance only if the player faced a flop c-bet without checking
            // the flop before it, and stacks still allow a first flop raise.
            if (playerhand.FacingFlopContinuationBet && !playerhand.CheckFlop && !playerhand.NoFlopFirstRaisePossibleDueToStackSizes)
            {
                Interlocked.Increment(ref _denom);

                // Only the RaisedFlopContinuationBet flag decides the numerator here. The flop
                // action string is not consulted as a fallback.
                if (playerhand.RaisedFlopContinuationBet)
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        /// <summary>
        /// The clone starts with zeroed counters rather than copying the current tallies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFlopCBetIP(); }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-IP"; } }

        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "R-vC-IP raise-cbet-ip raise-continuation-bet-ip"; } }

        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Raise vs IP Continuation\n-bet On Flop as Pfr"; } }

        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.vsContinuationBet; } }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "120001"; } }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs IP Continuation-bet on the Flop as Pfr";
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
        /// decimal.MinValue marks an empty sample. Otherwise the result is a fraction: for example,
        /// 2 raises from 8 chances gives 0.25.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return _denom; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }
    }
}
