/*
 * Ratio of calls to river continuation bets faced, counting only hands where CheckRiver is true.
 * Each hand goes through ProcessPlayerHand, which updates two counters. Value, Denominator and
 * MouseOverText read those counters, and the remaining properties are constant metadata. Among
 * hands facing a river continuation bet, this filter is the exact complement of the IP variant's.
 * For the same hands, the two denominators therefore add up to the unsplit river stat's
 * denominator.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCallRiverCBetOOP : StatBase
    {
        /// <summary>
        /// Hands that faced a river continuation bet with CheckRiver true.
        /// </summary>
        private int _nenner;
        /// <summary>
        /// Those hands in which the bet was called.
        /// </summary>
        private int _zaehler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Skips the hand unless it faced the bet and CheckRiver is true, the reverse of the IP
            // variant's CheckRiver test.
            if (!playerhand.FacingRiverContinuationBet || !playerhand.CheckRiver)
                return;
            // Interlocked keeps the tally exact if several threads feed hands to this instance.
            Interlocked.Increment(ref _nenner);
            // Tested only after the denominator is bumped, so any hand with
            // CalledRiverContinuationBet false pulls the ratio down.
            if (!playerhand.CalledRiverContinuationBet)
                return;
            Interlocked.Increment(ref _zaehler);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C.B. call OOP"; }

        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call cbet sb sbv"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C.B Call River (SB OOP)"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "ROP"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call cbet %age on the River OOP"; }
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
                // Example: 1 call in 4 chances gives 0.25m; with no chances decimal.MinValue
                // stands in for the undefined ratio.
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
            // Starts a fresh instance at zero instead of copying the collected counts.
            return new StatCallRiverCBetOOP();
        }
    }
}
