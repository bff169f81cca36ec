/*
 * Gives each hand 0 to 3 points from a tier table keyed on rake times player count, and keeps the
 * running sum as a count stat. ProcessPlayerHand chooses the points first. It then adds them to
 * the shared double total with a compare-and-swap loop, so concurrent calls do not overwrite each
 * other. StatStarsOriginalVPPperHand repeats the same table, so a change to the tiers has to be
 * made in both.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM2
{
    public class StatStarsOriginalVPP : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Rake is scaled by the number of players in the hand. For example, a rake of 0.30
            // with 8 players gives 2.40.
            decimal localVolume = playerhand.AccurateRakeAmount * playerhand.NumberOfPlayers;

            int starsvalue = 0;
            // Tiers are tested from the largest down, and the first match wins. With 8 players, a
            // volume of 2.40 fails the under-7 test below and falls to the 1.0 tier for 1 point;
            // with 6 players it gets 2. A volume of 0.50 earns 1 only when the big blind is at
            // most 2.0 or the hand has two players, and otherwise earns 0.
            if (localVolume >= 5.0M)
            {
                starsvalue = 3;
            }
            else if (localVolume >= 3.0M)
            {
                starsvalue = 2;
            }
            else if ((localVolume >= 2.0M) && playerhand.NumberOfPlayers < 7)
            {
                starsvalue = 2;
            }
            else if (localVolume >= 1.0M)
            {
                starsvalue = 1;
            }
            else if (localVolume >= 0.40M && playerhand.HandBigBlindSize <= 2.0M)
            {
                starsvalue = 1;
            }
            else if (localVolume >= 0.40M && playerhand.NumberOfPlayers == 2)
            {
                starsvalue = 1;
            }

            // Adds the points with a retry loop. If CompareExchange finds the total changed since
            // it was read, the sum is recomputed from the fresh value.
            double localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld;
            do
            {
                localUnSafeOldOrigUnSafeOld = starsOriginalVpp;
                localUnSafeOldsOne = localUnSafeOldOrigUnSafeOld + starsvalue;
            }
            while (localUnSafeOldOrigUnSafeOld != Interlocked.CompareExchange(ref starsOriginalVpp, localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld));

        }

        public override string Header => SelvoLio.Language.Trans("1613779f26895a004fa9450290494465f78ee9086d", "Stars Orig VPP");

        public override string SearchTerms => SelvoLio.Language.Trans("1613779add09ad92415b66db586b8b1a1f3f195918", "value expected profitability original");

        public override string UserStatname => SelvoLio.Language.Trans("16137797e32f8eb8b6b7532567c602408050c4be33", "Stars Original VPP (lowercase down)");
        private double starsOriginalVpp;

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1 => SelvoLio.Language.Trans("161377945aa733ebe455420c5952b8dfd0f57ad100", "$$ Won");

        public override string HeaderMouseOverText => SelvoLio.Language.Trans("1613779bbb3cf326991c6ec0654ad27870042930f6", "Stars Original VPP: simpler version, count hands and divide by amount");

        public override string MouseOverText => SelvoLio.Language.Trans("1613779e05be38c0de3f9ad5f38ef429994d48dd9c", "Stars Original VPP: ") + starsOriginalVpp.ToString();

        public override StatAggregators Aggregator => StatAggregators.Sum;

        /// <summary>
        /// Returned as a double even though the data type is Count. Hands worth 0 points leave it
        /// unchanged.
        /// </summary>
        public override object Value => starsOriginalVpp;

        public override object Denominator => null;

        public override StatDataTypes DataType => StatDataTypes.Count;

        public override object Clone()
        {
            return new StatStarsOriginalVPP();
        }
        public StatStarsOriginalVPP()
        {
        }
    }

}
