/*
 * Computes the same calls-over-chances ratio for river continuation bets as the unsplit river
 * stat, but only for hands where CheckRiver is false. ProcessPlayerHand filters each hand and
 * updates two counters that Value, Denominator and MouseOverText read back, while the other
 * properties are constant labels. The OOP variant's filter requires CheckRiver to be true. So
 * every hand the unsplit stat counts lands in exactly one of the two split stats.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCallRiverCBetIP : StatBase
    {
        /// <summary>
        /// Hands that faced a river continuation bet with CheckRiver false.
        /// </summary>
        private int _nenner;
        /// <summary>
        /// Those hands in which the bet was called.
        /// </summary>
        private int _zaehler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand must face the bet and have CheckRiver false; one with both flags true is
            // skipped here and counted by the OOP variant instead.
            if (!playerhand.FacingRiverContinuationBet || playerhand.CheckRiver)
                return;
            // Atomic increment, so concurrent calls on one instance do not lose counts.
            Interlocked.Increment(ref _nenner);
            // Anything other than a call leaves the hand in the denominator only.
            if (!playerhand.CalledRiverContinuationBet)
                return;
            Interlocked.Increment(ref _zaehler);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C.B. call IP"; }

        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call cbet sb sbv"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C.B Call River (SB Pos.)"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "RIP"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call cbet %age on the River IP"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "How often did SB face a cbet on the river?\n"
                    + "answer: " + _nenner.ToString() + " times\n"
                    + "In " + _zaehler.ToString();
            }

        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 2 calls in 5 chances yields 0.4m; with zero chances decimal.MinValue is
                // returned rather than dividing by zero.
                return _nenner > 0
                    ? (decimal)_zaehler * 1.0m / (decimal)_nenner
                    : decimal.MinValue;
            }
        }


        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nenner; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // New instance with zeroed counters; counts are not copied.
            return new StatCallRiverCBetIP();
        }
    }
}
