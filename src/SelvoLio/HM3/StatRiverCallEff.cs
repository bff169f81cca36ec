/*
 * Relates what a player got back on hands where they called the river to the total they paid for
 * those river calls. ProcessPlayerHand adds each qualifying call amount to one running total and,
 * on winning hands, adds a cents-based return figure to a second total. Value divides the second
 * total by the first and reports it as a plain decimal, not a percentage. Both totals are doubles,
 * so they are updated through compare-and-swap loops, while the call count uses an atomic
 * increment.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatRiverCallEff : StatBase
    {
        double _AmtRiverCall;
        double _AmtRiverCallWasProfitable;
        int _RiverCalls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.SawRiver
                && playerhand.CallRiver)
            {
                Interlocked.Increment(ref _RiverCalls);
                // Interlocked has no Add for double, so the loop reads the total, computes the new
                // sum, and lets CompareExchange write it only if the field still holds the value
                // that was read. If another thread changed it first, the comparison fails and the
                // loop retries.
                for (; ; )
                {
                    double orig = _AmtRiverCall;
                    double newval = _AmtRiverCall + playerhand.RiverCallAmountInCents;
                    if (orig == Interlocked.CompareExchange(ref _AmtRiverCall, newval, orig))
                    {
                        break;
                    }
                }

                if (playerhand.NetAmountWon > 0.0m)
                {
                    for (; ; )
                    {
                        double orig = _AmtRiverCallWasProfitable;
                        // TotalAmountWagered is scaled by 100 while the other terms are already in
                        // cents. For example, net 500, rake 50, wagered 10 (1000 after scaling)
                        // and a call of 300 add 500 + 50 + 1000 - 300 = 1250.
                        double newval = _AmtRiverCallWasProfitable + (double)playerhand.NetAmountWonInCents + (double)playerhand.RakeAmountInCents + (double)playerhand.TotalAmountWagered * 100 - playerhand.RiverCallAmountInCents;
                        if (orig == Interlocked.CompareExchange(ref _AmtRiverCallWasProfitable, newval, orig))
                        {
                            break;
                        }
                    }
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)]get { return "River Game Stat: Call WWSF Equity"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)]get { return "postflop"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)]get { return "StatRiverCallEff (not displayed)"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatCategories.River; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)]get { return " RiverCallEff"; } }
        public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "how much you won divided the by amount you wagered when you Called on the River."; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatRiverCallEff();
        }

        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)]get { return "(more accurate: " + _AmtRiverCall.ToString() + " vs " + _AmtRiverCallWasProfitable.ToString() + ")"; } }
        /// <summary>
        /// River calls totalling 1000 cents, with 1250 added for winning hands, give 1.25. If no
        /// call amount has been recorded, it returns decimal.MinValue.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)]get { return (_AmtRiverCall > 0.0) ? (decimal)_AmtRiverCallWasProfitable / (decimal)_AmtRiverCall : decimal.MinValue; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)]get { return _AmtRiverCall; } }
        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)]get { return StatDataTypes.Decimal; } }
    }
}
