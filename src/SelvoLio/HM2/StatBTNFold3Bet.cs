/*
 * Counts how often the button player faces a preflop three-bet and how often they fold to it, and
 * reports the fold share. ProcessPlayerHand is called once per hand and adds to two counters.
 * Value, Denominator and MouseOverText read those counters back, and the other properties return
 * fixed labels and settings for the stat. The counters belong to one instance, are shared by every
 * caller of it, and only grow. Clone hands back a new, zeroed instance instead of the counts.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatBTNFold3Bet : StatBase
    {
        /// <summary>
        /// Denominator, counting button hands that faced a preflop three-bet. When a call finishes
        /// it is never smaller than _FoldToPreflop3bet, because the fold counter is only raised
        /// after this one within the same call.
        /// </summary>
        private int _FacingPreflop3Bet;

        private int _FoldToPreflop3bet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands off the button, or hands where no three-bet was faced, leave both counters
            // unchanged.
            if (playerhand.Position != PositionType.Button || !playerhand.FacingPreflopThreeBet)
            {
                return;
            }
            // Interlocked makes each increment atomic, so hands processed on several threads at
            // once do not lose counts.
            Interlocked.Increment(ref this._FacingPreflop3Bet);
            bool folded = playerhand.FoldedToPreflopThreeBet;
            if (folded)
            {
                Interlocked.Increment(ref this._FoldToPreflop3bet);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Column label, fetched through U8G9dPAPRkg by a numeric key. Each label property
                // below works the same way with its own key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(112988);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113030);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113182);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113220);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113260);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text in the order label, faced count, label, fold count, built from the
                // live counters at the moment of the call.
                return string.Concat(new string[]
                {
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110322),
                    this._FacingPreflop3Bet.ToString(),
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113364),
                    this._FoldToPreflop3bet.ToString()
                });
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // When nothing was faced this returns decimal.MinValue (all 96 bits set, sign
                // negative) instead of dividing by zero. Otherwise it returns a fraction from 0 to
                // 1; for example, 3 folds out of 12 three-bets gives 0.25.
                return (this._FacingPreflop3Bet <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)this._FoldToPreflop3bet * 1.0m / (decimal)this._FacingPreflop3Bet);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._FacingPreflop3Bet;
            }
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with both counters at zero, so the counts gathered here are
            // not carried over.
            return new StatBTNFold3Bet();
        }
    }
}
