/*
 * Tallies how often a player who faced a river continuation bet went on to call it, as calls
 * divided by chances. ProcessPlayerHand takes one hand at a time and bumps two shared counters.
 * Value, Denominator and MouseOverText read those counters back, and the remaining properties
 * return fixed labels and classification for the stat.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCallRiverCBet : StatBase
    {
        /// <summary>
        /// Denominator: every processed hand with FacingRiverContinuationBet true.
        /// </summary>
        private int _nenner;
        /// <summary>
        /// Numerator: the subset of those hands that also called; it is raised only after _nenner,
        /// so it cannot overtake it.
        /// </summary>
        private int _zaehler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (!playerhand.FacingRiverContinuationBet)
                return;
            // Interlocked keeps the counts exact when ProcessPlayerHand runs on several threads
            // against the same instance.
            Interlocked.Increment(ref _nenner);
            // A hand that faced the bet but did not call stays in the denominator only and so
            // lowers the ratio.
            if (!playerhand.CalledRiverContinuationBet)
                return;
            Interlocked.Increment(ref _zaehler);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "River C.B. vs."; }

        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Call cbet sb sbv"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C.B River (SB vs.)"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "R"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Cbet %age on the River"; }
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
                // Example: 3 calls out of 4 chances gives 0.75m; with no chances decimal.MinValue
                // is returned instead of dividing by zero.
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
            // Hands back a new instance with both counters at zero; the counts gathered so far are
            // not carried over.
            return new StatCallRiverCBet();
        }
    }
}
