/*
 * Keeps a running total of the player's net winnings in cents across every processed hand, with no
 * filter, and reports it in currency units.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    [DHStat("NetAmountWon")]
    public class NetAmountWonStat : DHBaseStat
    {
        private long netAmountWonInCents = 0;


        public override StatDataType DataType
        {
            get { return StatDataType.Currency; }
        }

        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNameNetAmountWon; }
        }

        public override object Value
        {
            get
            {
                // Dividing a decimal by 100 keeps cents exact: 1250 then -300 cents totals 950 and
                // shows as 9.50.
                return (decimal)this.netAmountWonInCents / 100;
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
            long toAdd, origValue;

            // Compare-and-swap loop: read the total, add this hand's amount, and retry if another
            // thread changed the total in between, so no addition is lost.
            do
            {
                origValue = this.netAmountWonInCents;
                toAdd = origValue + playerHand.Totalamountwonincents;

            } while (origValue != Interlocked.CompareExchange(ref this.netAmountWonInCents, toAdd, origValue));

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.netAmountWonInCents, 0);
        }

        public override DHBaseStat Clone()
        {
            NetAmountWonStat stat = (NetAmountWonStat)base.Clone();

            stat.netAmountWonInCents = this.netAmountWonInCents;

            return stat;
        }
    }
}
