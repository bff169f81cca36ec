/*
 * Measures how often a player folds to a river continuation bet in hands where CheckRiver is
 * false. ProcessPlayerHand is called once per hand and updates two counters. The hand count goes
 * into nbIP, and hands that also end in a fold go into foldstoriverContBetIP. Value, Denominator
 * and MouseOverText read those counters, and the other properties return fixed labels and
 * settings. Clone starts a fresh instance at zero, so counts are never carried over.
 */
using SelvoLio.HM3;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatFoldToRiverCBetIP : StatBase
    {
        /// <summary>
        /// Numerator, raised only in a hand that has just been added to nbIP.
        /// </summary>
        private int foldstoriverContBetIP;
        /// <summary>
        /// Denominator: hands that faced a river continuation bet with CheckRiver false.
        /// </summary>
        private int nbIP;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand with no river continuation bet to face leaves both counters untouched.
            if (!playerhand.FacingRiverContinuationBet) return;

            //if player has checked the river, skip
            if (playerhand.CheckRiver) return;


            // Interlocked keeps the count exact when several threads process hands at once, where
            // a plain ++ could lose updates.
            System.Threading.Interlocked.Increment(ref nbIP);
            if (playerhand.FoldedToRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref foldstoriverContBetIP);
            }
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToRiverCBetIP";
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold To River Continuation Bet IP; River Cbet IP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToRiverCBetIP";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This stat returns "0" and the CheckRiver-true counterpart returns "1", so the
                // two have distinct sort keys.
                return "0";
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to river continuation bet IP";
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Number of faced river continuation bets: " + nbIP.ToString() + ", and fold to: " + foldstoriverContBetIP.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no hands counted, decimal.MinValue stands in for a division by zero, so
                // readers must test for it before formatting. Otherwise the cast makes the
                // division decimal rather than integer. For example, 3 folds over 12 hands gives 3
                // * 1.0 / 12 = 0.25, where int division would give 0.
                return nbIP == 0 ? decimal.MinValue : (decimal)foldstoriverContBetIP * 1.0M / nbIP;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The raw hand count behind Value; it is 0 exactly when Value is decimal.MinValue.
                return nbIP;
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns an empty instance and does not copy the counters.
            return new StatFoldToRiverCBetIP();
        }
    }
}
