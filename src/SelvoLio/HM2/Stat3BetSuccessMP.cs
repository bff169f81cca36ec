/*
 * Tracks middle-position three-bets and how many of them won the pot before the flop, and reports
 * the share of wins as a fraction. Each processed hand may raise the attempt counter and, within
 * it, the success counter. Value, Denominator and MouseOverText derive their results from those
 * two counters at the moment they are read. The remaining properties supply fixed labels and the
 * category, aggregation and data type settings.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class Stat3BetSuccessMP : StatBase
    {
        // Fields
        private int threeBetCount;
        /// <summary>
        /// Only incremented inside the three-bet branch, so it is bounded by threeBetCount.
        /// </summary>
        private int successCount;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands from any other position, or without a three-bet, are ignored entirely.
            if ((playerhand.Position == PositionType.MiddlePosition) && playerhand.DidThreeBet)
            {
                // Atomic increment, so hands processed on parallel threads are all counted.
                Interlocked.Increment(ref this.threeBetCount);
                // Winning only counts if the hand ended before the player saw a flop and
                // NetAmountWon is above zero; a break-even hand is not counted.
                if (!playerhand.SawFlop && (playerhand.NetAmountWon > 0M))
                {
                    Interlocked.Increment(ref this.successCount);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Stat3BetSuccessMP()
        {
            SelvoLio.Runtime.RuntimeInitializer.Initialize();
        }

        // Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(91248);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(90184);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(91296);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.ThreeBet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(91338);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(91378);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text puts the three-bet count first and the success count second, each
                // after a fixed piece of text.
                return (((tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(91522) + this.threeBetCount.ToString()) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(91574)) + this.successCount.ToString());
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.threeBetCount > 0)
                {
                    // The 1.0M factor keeps the arithmetic in decimal; for example 5 successes
                    // over 20 three-bets returns 0.25.
                    return ((decimal) this.successCount * 1.0M) / this.threeBetCount;
                }
                // decimal.MinValue stands in for the ratio when there were no three-bets, avoiding
                // a division by zero.
                return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.threeBetCount;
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

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance with zeroed counters; accumulated counts are not carried over.
            return new Stat3BetSuccessMP();
        }
    }
}
