/*
 * Reports the preflop raise rate divided by the DidVPIP rate. ProcessHand updates four counters
 * for each non-walk hand. The Evaluate methods turn the counters into two rates, which Numerator
 * and Denominator expose as doubles rather than raw counts, and Value divides one by the other.
 * Counters use Interlocked; Reset zeroes them and Clone copies them.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    [DHStat("PFRVPIP")]
    public class PFRVPIPStat : DHBaseStat
    {
        private int didVPIPnum;
        private int didVPIPdenom;
        private int raisePossibleDenom;
        private int didPFRnum;

        public override StatDataType DataType
        {
            get { return StatDataType.Percentage; }
        }

        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNamePFRVPIP; }
        }

        public override object Value
        {
            get
            {
                return this.EvaluatePFRVPIP();
            }
        }

        public override object Numerator
        {
            get { return this.EvaluatePFRNumerator(); }
        }

        public override object Denominator
        {
            get { return this.EvaluateVPIPDenominator();  }
        }

        /// <summary>
        /// Raise rate over hands where a raise was possible; 0 when there were none.
        /// </summary>
        private double EvaluatePFRNumerator()
        {
            if (this.raisePossibleDenom <= 0)
                return 0;

            return (double)this.didPFRnum / this.raisePossibleDenom;
        }

        /// <summary>
        /// DidVPIP rate over all non-walk hands; 0 when there were none.
        /// </summary>
        private double EvaluateVPIPDenominator()
        {
            if (this.didVPIPdenom <= 0)
                return 0;

            return (double)this.didVPIPnum / this.didVPIPdenom;
        }

        /// <summary>
        /// Example: 100 non-walk hands with 25 DidVPIP, 80 raise-possible and 16 raises give
        /// (16/80)/(25/100) = 0.2/0.25 = 0.8. A zero DidVPIP rate yields 0 instead of a division.
        /// </summary>
        private double EvaluatePFRVPIP()
        {
            double vpipDenom = this.EvaluateVPIPDenominator();

            if (vpipDenom <= 0)
                return 0;

            return this.EvaluatePFRNumerator() / vpipDenom;
        }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (playerHand.IsWalkHand)
            {
                return false;
            }

            // Every non-walk hand feeds the DidVPIP denominator. The three checks below are
            // separate, so one hand can add to any mix of the other counters.
            Interlocked.Increment(ref this.didVPIPdenom);

            if (playerHand.DidVPIP)
            {
                Interlocked.Increment(ref this.didVPIPnum);
            }

            if (!playerHand.NoRaisePossible)
            {
                Interlocked.Increment(ref this.raisePossibleDenom);
            }

            if (playerHand.DidPFR)
            {
                Interlocked.Increment(ref this.didPFRnum);
            }

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.didVPIPnum, 0);
            Interlocked.Exchange(ref this.didVPIPdenom, 0);
            Interlocked.Exchange(ref this.raisePossibleDenom, 0);
            Interlocked.Exchange(ref this.didPFRnum, 0);
        }

        public override DHBaseStat Clone()
        {
            PFRVPIPStat stat = (PFRVPIPStat) base.Clone();

            stat.didVPIPnum = this.didVPIPnum;
            stat.didVPIPdenom = this.didVPIPdenom;
            stat.raisePossibleDenom = this.raisePossibleDenom;
            stat.didPFRnum = this.didPFRnum;

            return stat;
        }
    }
}
