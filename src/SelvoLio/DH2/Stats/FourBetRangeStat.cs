/*
 * Computes a preflop four-bet rate as the product of two ratios: how often the player raised first
 * preflop, and how often they four-bet when a four-bet was possible after that raise. ProcessHand
 * walks each hand through a chain of gates and bumps one counter for each gate passed. Value
 * combines the four counters. Counters are updated with Interlocked so hands may be processed from
 * several threads; Reset zeroes them and Clone copies them onto the clone from base.Clone.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    [DHStat("FourBetRange")]
    public class FourBetRangeStat : DHBaseStat
    {
        private int preflopFourbetRangeNum;
        private int preflopFourbetRangeDenom;

        private int preflopPFRFourbetRangeNum;
        private int preflopPFRFourbetRangeDenom;

        /// <summary>
        /// 4BetRange
        /// </summary>
        public override string ReportColumnResourceKey
        {
            get
            { return Strings.StatNameFourbetRange; }
        }

        public override StatDataType DataType
        {
            get { return StatDataType.Percentage; }
        }


        public override object Value
        {
            get
            {
                // Example: 200 counted hands, 40 raises first, 10 four-bet chances and 2 four-bets
                // give (40/200)*2/10 = 0.04. Zero is returned when either divisor is zero.
                return (this.preflopPFRFourbetRangeDenom != 0 && this.preflopFourbetRangeDenom != 0) ?
                (((double)this.preflopPFRFourbetRangeNum / this.preflopFourbetRangeDenom) * this.preflopFourbetRangeNum) / this.preflopPFRFourbetRangeDenom
                    : 0;
            }
        }

        /// <summary>
        /// Null because Value is a product of two ratios, not a single count over another.
        /// </summary>
        public override object Numerator
        {
            get
            {
                return null;
            }
        }

        public override object Denominator
        {
            get
            {
                return null;
            }

        }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (playerHand.IsWalkHand || playerHand.NoRaisePossible)
            {
                return false;
            }

            // Every hand past the walk and no-raise filter counts here, and each later counter is
            // reached only through the one before it, so the counters stay nested: four-bets <=
            // chances <= first raises <= this count.
            Interlocked.Increment(ref preflopFourbetRangeDenom);

            // 4BetRange occurs only if preceded by a PFR
            if (!playerHand.DidPFR)
            {
                return false;
            }

            Interlocked.Increment(ref preflopPFRFourbetRangeNum);

            if (!playerHand.Couldfourbet)
            {
                return false;
            }

            Interlocked.Increment(ref preflopPFRFourbetRangeDenom);

            if (!playerHand.Didfourbet)
            {
                return false;
            }

            Interlocked.Increment(ref preflopFourbetRangeNum);

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref preflopFourbetRangeDenom, 0);
            Interlocked.Exchange(ref preflopPFRFourbetRangeNum, 0);
            Interlocked.Exchange(ref preflopPFRFourbetRangeDenom, 0);
            Interlocked.Exchange(ref preflopFourbetRangeNum, 0);
        }

        public override DHBaseStat Clone()
        {
            FourBetRangeStat stat = (FourBetRangeStat)base.Clone();

            stat.preflopFourbetRangeDenom = this.preflopFourbetRangeDenom;
            stat.preflopPFRFourbetRangeNum = this.preflopPFRFourbetRangeNum;
            stat.preflopPFRFourbetRangeDenom = this.preflopPFRFourbetRangeDenom;
            stat.preflopFourbetRangeNum = this.preflopFourbetRangeNum;

            return stat;
        }
    }
}
