/*
 * Computes postflop aggression as total bets divided by total postflop streets played, summed over
 * hands that saw the flop. ProcessHand adds each hand's Totalbets and Totalpostflopstreetsplayed
 * to the two counters through compare-and-swap loops, because Interlocked.Increment can only add
 * one. Reset zeroes both counters and Clone copies them.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    [DHStat("PostflopAggressionPercentage")]
    public class PostflopAggressionPercentageStat : DHBaseStat
    {
        private int postflopAggressionPercentageNum;
        private int postflopAggressionPercentageDenom;

        public override StatDataType DataType
        {
            get { return StatDataType.Percentage; }
        }

        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNamePostflopAggressionPercentage; }
        }

        public override object Value
        {
            get
            {
                // Example: one hand with 2 bets over 3 streets and one with 0 bets over 1 street
                // give 2/4 = 0.5. The value is 0 when no streets were counted.
                return this.postflopAggressionPercentageDenom > 0 ? (double)this.postflopAggressionPercentageNum / this.postflopAggressionPercentageDenom : 0;
            }
        }

        public override object Numerator
        {
            get
            {
                return this.postflopAggressionPercentageNum;
            }

        }

        public override object Denominator
        {
            get
            {
                return this.postflopAggressionPercentageDenom;
            }

        }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Hands that never reached the flop add nothing and return false.
            if (!playerHand.SawFlop)
            {
                return false;
            }

            this.UpdateNumeratorBets(playerHand);

            // Numerator and denominator are updated one after the other, each atomically on its
            // own, not as one pair.
            this.UpdateDenominatorPostflopStreetsPlayed(playerHand);

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.postflopAggressionPercentageNum, 0);
            Interlocked.Exchange(ref this.postflopAggressionPercentageDenom, 0);
        }

        private void UpdateNumeratorBets(DHPlayerHand playerHand)
        {
            int toAdd;
            int origValue;

            // Read the counter, add the hand's bet count, and write back only if no other thread
            // changed the counter meanwhile; otherwise retry with the fresh value.
            do
            {
                origValue = this.postflopAggressionPercentageNum;
                toAdd = origValue + playerHand.Totalbets;
            } while (origValue != Interlocked.CompareExchange(ref this.postflopAggressionPercentageNum, toAdd, origValue));
            
        }

        private void UpdateDenominatorPostflopStreetsPlayed(DHPlayerHand playerHand)
        {
            int toAdd;
            int origValue;

            do
            {
                origValue = this.postflopAggressionPercentageDenom;
                toAdd = origValue + playerHand.Totalpostflopstreetsplayed;
            } while (origValue != Interlocked.CompareExchange(ref this.postflopAggressionPercentageDenom, toAdd, origValue));
        }

        public override DHBaseStat Clone()
        {
            PostflopAggressionPercentageStat stat = (PostflopAggressionPercentageStat)base.Clone();

            stat.postflopAggressionPercentageNum = this.postflopAggressionPercentageNum;
            stat.postflopAggressionPercentageDenom = this.postflopAggressionPercentageDenom;

            return stat;
        }
    }
}
