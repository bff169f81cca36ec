/*
 * Keeps a running total of five times the rake each hand contributed and reports it as a summed
 * decimal stat. ProcessPlayerHand adds to the double total with a compare-and-swap loop, so
 * concurrent calls do not lose each other's updates. Value and MouseOverText both read that total.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;


namespace SelvoLio.HM2
{
    public class StatStarsOld5xVPP : StatBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Each hand's amount is rounded to two places before it is added, so the total is a
            // sum of rounded values. For example, a rake of 0.20 adds 1.00.
            double starsold = (double)playerhand.AccurateRakeAmount * 5;
            double localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld;
            // Reads the current total and builds the new one. If CompareExchange finds that
            // another thread changed the field in between, the loop retries from the fresh value.
            // Interlocked offers no Add for double.
            do
            {
                localUnSafeOldOrigUnSafeOld = starsOld5xVpp;
                localUnSafeOldsOne = localUnSafeOldOrigUnSafeOld + System.Math.Round(starsold,2);
            }
            while (localUnSafeOldOrigUnSafeOld != Interlocked.CompareExchange(ref starsOld5xVpp, localUnSafeOldsOne, localUnSafeOldOrigUnSafeOld));
        }

        public override string Header => SelvoLio.Language.Trans("1613779043b6803d02bf5d4ed34bffb9e330824254", "Stars Old 5X VPP");

        public override string SearchTerms => SelvoLio.Language.Trans("1613779add09ad92102486f984c678a39e899819f1", "value expected profitability");

        public override string UserStatname => SelvoLio.Language.Trans("1613779043b6803d02bf5d4ed34bffb9e330824254", "Stars Old 5X VPP");
        private double starsOld5xVpp;

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }

        public override string NumericalSortKey1 => SelvoLio.Language.Trans("161377945aa733ebe455420c5952b8dfd0f57ad100", "$$ Won");

        public override string HeaderMouseOverText => SelvoLio.Language.Trans("16137794d49c19d58f77f0543cb3bf27f19bfa7020", "Stars Old 5x VPP: (big blind size X 5 X contributed rake), useful for comparing PT4 user's Stars Old 5x VPP, as rake is not converted to big blinds...usefull if big blind is not a rounded number");

        public override string MouseOverText => SelvoLio.Language.Trans("1613779e40b1d8655edcdd3de74fc08df30d658578", "Stars Old 5x VPP: ") + starsOld5xVpp.ToString();

        public override StatAggregators Aggregator => StatAggregators.Sum;

        /// <summary>
        /// The double total is converted to decimal here, matching the Decimal data type.
        /// </summary>
        public override object Value => (decimal)starsOld5xVpp;

        public override object Denominator => null;

        public override StatDataTypes DataType => StatDataTypes.Decimal;

        /// <summary>
        /// Returns an empty instance with a zero total, not a copy.
        /// </summary>
        public override object Clone()
        {
            return new StatStarsOld5xVPP();
        }
        public StatStarsOld5xVPP()
        {
        }
    }

}
