/*
 * Measures how often a player folds to a river continuation bet in hands where CheckRiver is true.
 * It is the mirror of the CheckRiver-false stat. Each call to ProcessPlayerHand filters one hand,
 * adds it to nbOOP and, if the hand ended in a fold, to foldstoriverContBetOOP. Value divides the
 * second count by the first, MouseOverText shows both, and the remaining getters return constants.
 */
using SelvoLio.HM3;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatFoldToRiverCBetOOP : StatBase
    {

        /// <summary>
        /// Numerator, counting only hands already counted in nbOOP.
        /// </summary>
        private int foldstoriverContBetOOP;
        /// <summary>
        /// Denominator: hands facing a river continuation bet with CheckRiver true.
        /// </summary>
        private int nbOOP;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The same entry filter as the IP stat, so both stats look at the same pool of hands.
            if (!playerhand.FacingRiverContinuationBet) return;

            //if player hasn't checked the river, skip
            if (!playerhand.CheckRiver) return;

            // An atomic increment, so concurrent ProcessPlayerHand calls do not drop hands.
            System.Threading.Interlocked.Increment(ref nbOOP);
            if (playerhand.FoldedToRiverContinuationBet)
            {
                System.Threading.Interlocked.Increment(ref foldstoriverContBetOOP);
            }
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToRiverCBetOOP";
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold To River Continuation Bet OOP; River Cbet OOP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "FoldToRiverCBetOOP";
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
                // "1" sets this stat apart from the IP stat's "0" sort key.
                return "1";
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Fold to river continuation bet OOP";
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Number of faced river continuation bets: " + nbOOP.ToString() + ", and fold to: " + foldstoriverContBetOOP.ToString();
            }
        }

        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For 0 hands, decimal.MinValue is returned as a no-data marker instead of
                // dividing. For example, 5 folds over 8 hands gives 5 * 1.0 / 8 = 0.625. The
                // decimal cast avoids the truncation to 0 that integer division would cause.
                return nbOOP == 0 ? decimal.MinValue : (decimal)foldstoriverContBetOOP * 1.0M / nbOOP;
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Exposes nbOOP so callers can see how many hands the ratio rests on.
                return nbOOP;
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
            // A new, zeroed stat; the accumulated counts are not cloned.
            return new StatFoldToRiverCBetOOP();
        }
    }
}
