/*
 * Computes postflop aggression as a bet-to-call ratio over hands that saw the flop, reported as a
 * decimal rather than a percentage. ProcessHand adds each hand's Totalbets and Totalcalls through
 * compare-and-swap loops. Numerator and Denominator are null; Reset zeroes the two counters and
 * Clone copies them.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    [DHStat("PostflopAggression")]
    public class PostflopAggressionStat : DHBaseStat
    {
        private int postflopAggressionNum;
        private int postflopAggressionDenom;

        public override StatDataType DataType
        {
            get { return StatDataType.Decimal; }
        }

        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNamePostflopAggression; }
        }

        public override object Value
        {
            get
            {
                // Example: 6 bets and 3 calls give 2.0. With 0 calls the value is twice the bets,
                // so 4 bets give 8, and no bets at all give 0.
                return this.postflopAggressionDenom > 0 ? (double)this.postflopAggressionNum / (double)this.postflopAggressionDenom : 2 * (double)this.postflopAggressionNum;
            }
        }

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
            // Only hands that saw the flop count; others return false without touching the
            // counters.
            if (!playerHand.SawFlop)
            {
                return false;
            }

            this.UpdateNumeratorBets(playerHand);

            this.UpdateDenominatorCalls(playerHand);

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.postflopAggressionNum, 0);
            Interlocked.Exchange(ref this.postflopAggressionDenom, 0);
        }

        private void UpdateNumeratorBets(DHPlayerHand playerHand)
        {
            int toAdd;
            int origValue;

            // Retry until the sum is written over the same value it was computed from, so
            // concurrent hands don't lose updates.
            do
            {
                origValue = this.postflopAggressionNum;
                toAdd = origValue + playerHand.Totalbets;
            } while (origValue != Interlocked.CompareExchange(ref this.postflopAggressionNum, toAdd, origValue));
        }

        private void UpdateDenominatorCalls(DHPlayerHand playerHand)
        {
            int toAdd;
            int origValue;

            // Same loop as for bets, applied to the calls total.
            do
            {
                origValue = this.postflopAggressionDenom;
                toAdd = origValue + playerHand.Totalcalls;
            } while (origValue != Interlocked.CompareExchange(ref this.postflopAggressionDenom, toAdd, origValue));
        }

        public override DHBaseStat Clone()
        {
            PostflopAggressionStat stat = (PostflopAggressionStat)base.Clone();

            stat.postflopAggressionNum = this.postflopAggressionNum;
            stat.postflopAggressionDenom = this.postflopAggressionDenom;

            return stat;
        }
    }
}
