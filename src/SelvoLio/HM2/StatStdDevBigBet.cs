/*
 * Measures how widely a player's per-hand result varies, in units of two big blinds.
 * ProcessPlayerHand adds each result to a running sum beside a hand counter, both updated
 * atomically, and also appends the result to a list. CalcStdDev, which backs both Value and
 * MouseOverText, turns these into a population standard deviation.
 */
using SelvoLio.HM3;
using System.Collections.Generic;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatStdDevBigBet : StatBase
    {
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            Interlocked.Increment(ref hands);

            // The net result is divided by two big blinds. For example, winning 6 with a 0.50 big
            // blind gives 6 / 2 / 0.50 = 6.
            double netwin = (double)playerhand.NetAmountWon / 2 / (double)playerhand.HandBigBlindSize;

            double localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld;

            do
            {
                localUnSafeOldOrigUnSafeOld = earnedBigBets;
                // Compare-and-swap retry keeps concurrent additions to the double sum from
                // overwriting each other.
                localUnSafeOldsOne = localUnSafeOldOrigUnSafeOld + netwin;
            }
            while (localUnSafeOldOrigUnSafeOld != Interlocked.CompareExchange(ref earnedBigBets, localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld));

            // This list is appended under a lock, since List is not thread safe. The mean in
            // CalcStdDev comes from the counters, while the deviations come from this list.
            lock (BigBets)
            {
                BigBets.Add((decimal)netwin);
            }
        }

        public override string Header => SelvoLio.Language.Trans("161377946d531252ae14bfa0cd86e98fb40bd08e55", "StdDev of BB");

        public override string SearchTerms => SelvoLio.Language.Trans("1613779f6eceb5b080aae36cf642619ccdae350ba0", "standard deviation sd normalized");

        public override string UserStatname => SelvoLio.Language.Trans("1613779ab547fd7c52f3e5f2e17bc830e9ab4a2377", "Standard Deviation of nBB");
        public override StatCategories Category => StatCategories.General;

        public override string NumericalSortKey1 => SelvoLio.Language.Trans("151ca9a9deec03b9343c2b32e23f45cd9d7da4", "Hands");

        public override string HeaderMouseOverText => SelvoLio.Language.Trans("1613779d20cfb229213440a6710cc1ebe16e96ca32", "Standard Deviation of normalized big bets, divides net won / big blind size/ 2");

        public override string MouseOverText => SelvoLio.Language.Trans("16137797776e2b504b07f1400eb9527e22b8eb294f", "Standard Deviation of normalized big bets: ") + CalcStdDev().ToString();

        public override StatAggregators Aggregator => StatAggregators.Average;

        /// <summary>
        /// Recomputed from the whole list on every read, so the cost grows with the number of
        /// hands.
        /// </summary>
        public override object Value => CalcStdDev();

        /// <summary>
        /// Fixed at 1, unlike the per-hand stats, which report their hand count.
        /// </summary>
        public override object Denominator => 1;

        public override StatDataTypes DataType => StatDataTypes.Decimal;

        public override object Clone()
        {
            return new StatStdDevBigBet();
        }
        private int hands;
        private double earnedBigBets;
        /// <summary>
        /// Keeps every hand's result, so memory grows with the hands processed. Values are stored
        /// as decimal and cast back to double in CalcStdDev.
        /// </summary>
        private List<decimal> BigBets = new List<decimal>();

        /// <summary>
        /// Calculates the standard deviation of the BigBets we have logged
        /// </summary>
        public double CalcStdDev()
        {
            // Example: results of +3 and -1 give a mean of 1 and squared deviations of 4 and 4.
            // Their sum of 8 divided by 2 is 4, and the square root is 2. Dividing by the count
            // rather than the count minus one gives the population figure.
            double average = hands > 0 ? earnedBigBets / hands : 0;
            double sum = 0;
            foreach (decimal dec in BigBets)
            {
                double db = (double)dec;
                sum += System.Math.Pow(db - average, 2);
            }
            // With no hands, both the sum and the count are zero, so the result is NaN.
            return System.Math.Sqrt(sum / BigBets.Count);
        }

        public StatStdDevBigBet()
        {
        }
    }

}
