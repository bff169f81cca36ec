using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.DH2.Stats
{
    [DHStat("TurnAggPct")]
    public class TurnAggPctStat : DHBaseStat
    {
        private int TotalBetsAndRaises;

        private int TotalAggHandsPossible;

        public override StatDataType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataType.Percentage;
            }
        }

        public override string ReportColumnResourceKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(423546);
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Guards against dividing by zero when no hand qualified. A hand can add several
                // bets and raises, so the ratio can exceed 1: 3 bets and raises over 2 hands gives
                // 1.5.
                if (TotalAggHandsPossible <= 0)
                {
                    return 0.0;
                }
                return (double)TotalBetsAndRaises / (double)TotalAggHandsPossible;
            }
        }

        public override object Numerator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TotalBetsAndRaises;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TotalAggHandsPossible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            bool result;
            // The return value reports whether this hand was counted at all.
            if ((result = playerHand.TurnAggPossible))
            {
                Interlocked.Increment(ref TotalAggHandsPossible);
                int initialValue;
                int newValue;
                // The bet count grows by a variable amount, so a compare-and-swap loop is used. It
                // retries whenever another thread changed the total between the read and the
                // write.
                do
                {
                    initialValue = TotalBetsAndRaises;
                    newValue = initialValue + playerHand.TurnTotalBetsAndRaises;
                }
                while (initialValue != Interlocked.CompareExchange(ref TotalBetsAndRaises, newValue, initialValue));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            // The two counters are cleared one after the other. A reader running at the same time
            // may see one cleared and the other not.
            Interlocked.Exchange(ref TotalBetsAndRaises, 0);
            Interlocked.Exchange(ref TotalAggHandsPossible, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DHBaseStat Clone()
        {
            // The base clone is followed by copying both counters, so the copy keeps the totals
            // gathered so far.
            TurnAggPctStat turnAggPctStat = (TurnAggPctStat)base.Clone();
            turnAggPctStat.TotalBetsAndRaises = TotalBetsAndRaises;
            turnAggPctStat.TotalAggHandsPossible = TotalAggHandsPossible;
            return turnAggPctStat;
        }
    }
}
