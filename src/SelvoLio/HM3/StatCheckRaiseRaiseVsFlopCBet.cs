/*
 * Computes what share of the hands that faced a flop continuation bet and were check-raised on the
 * flop have a flop action string beginning with StringTable entry 149450. ProcessPlayerHand
 * filters each hand and bumps two counters, Value divides them, and Denominator reports the sample
 * size. The remaining properties return fixed category, aggregation and type settings plus display
 * text looked up in StringTable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatCheckRaiseRaiseVsFlopCBet : StatBase
    {
        /// <summary>
        /// Counts hands that faced a flop continuation bet, check-raised the flop and have at least
        /// three flop action characters; only ProcessPlayerHand changes it.
        /// </summary>
        private int _playercbets;
        /// <summary>
        /// Subset of _playercbets whose flop action string also begins with entry 149450, so it
        /// never exceeds _playercbets.
        /// </summary>
        private int _playercbetcheckraise;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The length test comes last, so hands that fail the flag checks never read
            // FlopActionsString.
            if (playerhand.FacingFlopContinuationBet && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
                // Interlocked keeps the count exact if several threads process hands on one
                // instance at once.
                Interlocked.Increment(ref _playercbets);
                if (playerhand.FlopActionsString.StartsWith(StringTable.Get(149450)))
                {
                    Interlocked.Increment(ref _playercbetcheckraise);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance whose counters start at zero; the accumulated counts are
            // not carried over.
            return new StatCheckRaiseRaiseVsFlopCBet();
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149460); }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149500); }
        }

        public override string UserStatname
        {
            // The stat name and both mouse-over texts all use entry 149608.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149608); }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149672); }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149608); }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StringTable.Get(149608); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Yields a fraction from 0 to 1, e.g. 3 matching of 12 counted hands gives 0.25;
                // with no counted hands it returns decimal.MinValue instead of dividing by zero.
                return (_playercbets > 0)
                    ? ((decimal) _playercbetcheckraise*1.0m)/_playercbets
                    : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _playercbets; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }
    }
}
