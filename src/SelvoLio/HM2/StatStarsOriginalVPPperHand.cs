/*
 * Averages, per hand, the 0 to 3 points given by the same rake-volume tier table as
 * StatStarsOriginalVPP. ProcessPlayerHand counts every hand in totalhands with an atomic increment
 * and adds that hand's points to starsOriginalVpp with a compare-and-swap loop. Value divides the
 * points by the count, and Denominator passes the count to the Average aggregator.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatStarsOriginalVPPperHand : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            int starsvalue = 0;
            // Rake is multiplied by player count. Because the tier checks use the first match,
            // order decides cases such as a heads-up hand with volume 2.10, which fails the 5.0
            // and 3.0 tests and takes 2 from the under-7-players tier.
            decimal localVolume = playerhand.AccurateRakeAmount * playerhand.NumberOfPlayers;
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

            // Every hand is counted, including those that score 0, so they pull the average down.
            Interlocked.Increment(ref totalhands);
            double localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld;
            do
            {
                localUnSafeOldOrigUnSafeOld = starsOriginalVpp;
                localUnSafeOldsOne = localUnSafeOldOrigUnSafeOld + starsvalue;
            }
            while (localUnSafeOldOrigUnSafeOld != Interlocked.CompareExchange(ref starsOriginalVpp, localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld));
        }

        public override string Header => SelvoLio.Language.Trans("1613779b2f9dd4c80f07f2ff9e45ada83bd43b74ba", "Stars Orig VPP Per Hand");

        public override string SearchTerms => SelvoLio.Language.Trans("161377940d345e6cc17ad66f933461bdea925af326", "value expected profitability original hand per");

        public override string UserStatname => SelvoLio.Language.Trans("16137797aa8ed6d9320a4ff0724d811a682f0e4145", "Stars Orig VPP Per Hand");
        private double starsOriginalVpp;

        private int totalhands;

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1 => SelvoLio.Language.Trans("161377945aa733ebe455420c5952b8dfd0f57ad100", "$$ Won");

        public override string HeaderMouseOverText => SelvoLio.Language.Trans("16137794155d14dbd6e44395ccf515e0d6e47e47ee", "Stars Original VPP: tiny version, based on formula found on Stars (only value above 1.0)");

        /// <summary>
        /// Shows the raw point sum and the hand count rather than their quotient.
        /// </summary>
        public override string MouseOverText => SelvoLio.Language.Trans("16137796f58c013f16ca3f1f112f869423274a159f", "Stars Original VPP: ") + starsOriginalVpp.ToString() + SelvoLio.Language.Trans("1613779cfadfcf875f2cb6f88e9446de304d4f199c", " Total Hands= ") + totalhands.ToString();

        public override StatAggregators Aggregator => StatAggregators.Average;

        /// <summary>
        /// Example: hands scoring 3, 0 and 1 give 4 over 3, about 1.33. With no hands it returns
        /// double.MinValue instead of 0.
        /// </summary>
        public override object Value => totalhands > 0 ? 1D * starsOriginalVpp / totalhands : double.MinValue;

        public override object Denominator => totalhands;

        public override StatDataTypes DataType => StatDataTypes.Decimal;

        public override object Clone()
        {
            return new StatStarsOriginalVPPperHand();
        }
        public StatStarsOriginalVPPperHand()
        {
        }
    }
}
