using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Share of flop continuation bets the player raised after checking the flop, which is a
    /// check-raise.
    /// </summary>
    public class StatRaiseFlopCBetOOP : StatBase
    {
        int _denom = 0;
        int _num = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Checking first makes any raise a second raise, so the test uses the second-raise
            // stack flag and not the first-raise one.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckFlop && !playerhand.NoFlopSecondRaisePossibleDueToStackSizes)
            {
                // The denominator counts check-and-face-a-bet spots where a raise was still
                // possible with the stacks in play.
                Interlocked.Increment(ref _denom);

                if (playerhand.RaisedFlopContinuationBet)
                {
                    Interlocked.Increment(ref _num);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public override object Clone() { return new StatRaiseFlopCBetOOP(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string Header { get { return "R-vC-BTN"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string SearchTerms { get { return "R-vC-BTN raise-vs-cbet-btn raise-vs-continuation-bet-btn"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string UserStatname { get { return "Raise vs OOP Continuation\n-bet On Flop as Pfr"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatCategories Category { get { return StatCategories.vsContinuationBet; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string NumericalSortKey1 { get { return "130001"; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string HeaderMouseOverText
        {
            get
            {
                return "Raise vs OOP Continuation-bet on the Flop as Pfr";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string MouseOverText
        {
            get
            {
                // The counts are read without synchronisation and only show a snapshot.
                return GetString(125608) + _denom.ToString()
                    + GetString(281134) + _num.ToString();
            }
        }

        /// <summary>
        /// decimal.MinValue is returned when the denominator is zero; otherwise, for example, 1
        /// raise in 4 spots gives 0.25.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Value { get { return _denom == 0 ? decimal.MinValue : (decimal)_num * 1.0m / (decimal)_denom; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Denominator { get { return _denom; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }
    }
}
