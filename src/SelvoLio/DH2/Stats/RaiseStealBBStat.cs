/*
 * Tracks big-blind steal defence by counting steal spots faced, folds and calls, and deriving
 * reraises as whatever is left. Numerator and Value both compute spots minus folds minus calls at
 * read time rather than storing a reraise count. Counters use Interlocked; Reset zeroes all three
 * and Clone copies them.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    /// <summary>
    /// Share of big-blind steal spots where the player neither folded nor called, taken as
    /// reraising.
    /// </summary>
    [DHStat("RaiseStealBB")]
    public class RaiseStealBBStat : DHBaseStat
    {
        /// <summary>
        /// These three counters are fed by the FacedStealInBB, FoldToStealInBB and CalledStealInBB
        /// flags in ProcessHand.
        /// </summary>
        private int preflopSBFacingStealdenom;
        private int preflopSBFacingStealFoldNum;
        private int preflopSBFacingStealCallNum;

        public override StatDataType DataType
        {
            get { return StatDataType.Percentage; }
        }

        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNameRaiseStealBB; }
        }


        public override object Value
        {
            get
            {
                // Example: 20 steals faced, 12 folds and 5 calls leave 3, so Value is 3/20 = 0.15.
                // The value is 0 when no steal was faced.
                return this.preflopSBFacingStealdenom > 0 ?
                (double)(this.preflopSBFacingStealdenom - this.preflopSBFacingStealFoldNum - this.preflopSBFacingStealCallNum) / this.preflopSBFacingStealdenom
                    : 0;
            }
        }

        public override object Numerator
        {
            get
            {
                // Derived the same way as Value, but returned as an int count.
                return this.preflopSBFacingStealdenom - this.preflopSBFacingStealFoldNum - this.preflopSBFacingStealCallNum;
            }

        }

        public override object Denominator
        {
            get
            {
                return this.preflopSBFacingStealdenom;
            }

        }

        /// <summary>
        /// Only hands where the player faced a steal in the big blind are counted.
        /// </summary>
        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (!playerHand.FacedStealInBB)
            {
                return false;
            }

            Interlocked.Increment(ref this.preflopSBFacingStealdenom);

            // The fold and call checks are independent, so each flag set on the hand adds its own
            // count.
            if (playerHand.FoldToStealInBB)
            {
                Interlocked.Increment(ref this.preflopSBFacingStealFoldNum);
            }

            if (playerHand.CalledStealInBB)
            {
                Interlocked.Increment(ref this.preflopSBFacingStealCallNum);
            }

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.preflopSBFacingStealdenom, 0);
            Interlocked.Exchange(ref this.preflopSBFacingStealFoldNum, 0);
            Interlocked.Exchange(ref this.preflopSBFacingStealCallNum, 0);
        }

        public override DHBaseStat Clone()
        {
            RaiseStealBBStat stat = (RaiseStealBBStat)base.Clone();

            stat.preflopSBFacingStealdenom = this.preflopSBFacingStealdenom;
            stat.preflopSBFacingStealFoldNum = this.preflopSBFacingStealFoldNum;
            stat.preflopSBFacingStealCallNum = this.preflopSBFacingStealCallNum;

            return stat;
        }
    }
}
