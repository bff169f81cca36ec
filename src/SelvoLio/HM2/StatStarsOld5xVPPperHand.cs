/*
 * Averages five times the rake over the hands processed. ProcessPlayerHand counts each hand with
 * an atomic increment and adds the rounded amount to raky5x through a compare-and-swap loop. Value
 * divides the sum by the count, and Denominator exposes the hand count for the Average aggregator.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;


namespace SelvoLio.HM2
{
    public class StatStarsOld5xVPPperHand : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each hand's amount is rounded to two places before summing, the same way
            // StatStarsOld5xVPP does it.
            double starsold = (double)playerhand.AccurateRakeAmount * 5;
            // Every call adds one hand, even when the rake is zero, so rake-free hands lower the
            // average.
            Interlocked.Increment(ref hands);
            double localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld;
            do
            {
                localUnSafeOldOrigUnSafeOld = raky5x;
                localUnSafeOldsOne = localUnSafeOldOrigUnSafeOld + System.Math.Round(starsold, 2);
            }
            while (localUnSafeOldOrigUnSafeOld != Interlocked.CompareExchange(ref raky5x, localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld));
        }

        public override string Header => SelvoLio.Language.Trans("1613779aa38b9ab8df0be33fe24903e2d13b73a255", "Stars 5X VPP Per Hand");

        public override string SearchTerms => SelvoLio.Language.Trans("1613779db0ff32a64fd97addc9723c1ad9f242cad6", "value expected profitability hand per");

        public override string UserStatname => SelvoLio.Language.Trans("1613779b6c7784196451d44f3bf3fd51f8983ee31b", "Stars 5X VPP Per Hand (HM 2.7.13.0 or beta later)");
        private double raky5x;

        private int hands;

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1 => SelvoLio.Language.Trans("161377945aa733ebe455420c5952b8dfd0f57ad100", "$$ Won");

        public override string HeaderMouseOverText => SelvoLio.Language.Trans("16137794017273acd586496450fb3dbdfe129a8abd", "Stars 5x VPP Per Hand: (big blind size X 5 X contributed rake / number of hands), useful for comparing Holdem Manager user's Stars 5x VPP, as rake is not converted to big blinds...usefull if big blind is not a rounded number");

        /// <summary>
        /// Shows the running total, not the per-hand figure that Value returns.
        /// </summary>
        public override string MouseOverText => SelvoLio.Language.Trans("1613779e40b1d8655edcdd3de74fc08df30d658578", "Stars Old 5x VPP: ") + raky5x.ToString();

        public override StatAggregators Aggregator => StatAggregators.Average;

        /// <summary>
        /// Example: rakes of 0.10, 0.20 and 0.30 add 0.5, 1.0 and 1.5, and 3.0 over 3 hands gives
        /// 1.0. With no hands it returns 0 rather than dividing by zero.
        /// </summary>
        public override object Value => hands > 0 ? raky5x / hands : 0D;

        public override object Denominator => hands;

        public override StatDataTypes DataType => StatDataTypes.Decimal;

        public override object Clone()
        {
            return new StatStarsOld5xVPPperHand();
        }
        public StatStarsOld5xVPPperHand()
        {
        }
    }

}
