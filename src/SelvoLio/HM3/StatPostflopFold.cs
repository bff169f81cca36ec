/*
 * Counts how often the player folded to a postflop bet. For each of flop, turn and river that the
 * player saw and where a bet was faced, one opportunity is added, and a fold there adds one to
 * numfacingbetfold. It uses the same opportunity test as StatPostflopCall, so both report the same
 * Denominator for the same processed hands. ProcessPlayerHand feeds the counters, Value and
 * Denominator read them, and the remaining properties supply fixed header, tooltip and category
 * values.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    public class StatPostflopFold : StatBase
    {
        private int numfacingbetfold = 0;
        /// <summary>
        /// Counts bet-facing streets. An outer SawFlop, SawTurn or SawRiver check guards each
        /// street, so a facing-bet flag alone does not count.
        /// </summary>
        private int numfacingbet = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.SawFlop)
            {
                if (playerhand.FlopFacingBet)
                {
                    // Incremented atomically before the fold test. A hand that faced bets on all
                    // three streets and folded on the river adds 3 here and 1 to numfacingbetfold.
                    Interlocked.Increment(ref numfacingbet);

                    if (playerhand.FlopFacingBetFold)
                        Interlocked.Increment(ref numfacingbetfold);
                }
            }

            // The turn and river blocks follow the same pattern as the flop, each checked on its
            // own.
            if (playerhand.SawTurn)
            {
                if (playerhand.TurnFacingBet)
                {
                    Interlocked.Increment(ref numfacingbet);

                    if (playerhand.TurnFacingBetFold)
                        Interlocked.Increment(ref numfacingbetfold);
                }
            }

            if (playerhand.SawRiver)
            {
                if (playerhand.RiverFacingBet)
                {
                    Interlocked.Increment(ref numfacingbet);

                    if (playerhand.RiverFacingBetFold)
                        Interlocked.Increment(ref numfacingbetfold);
                }
            }
        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"F%$$street"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"(numfacingbetfold/numfacingbet)"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"F%$$street"; } }
        public override StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatCategories.PostflopOverall; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return @"E"; } }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return @"How often you folded when facing a bet postflop" + Environment.NewLine +
                    "NOTE: This doesn't include situations where you had to fold all in to take a flop/turn/river, so depending on the direction of your research, this may be a more or less useful stat than PRAISE (Postflop Raise Percentage).";
            }
        }
        public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Empty; } }

        /// <summary>
        /// For example, 1 fold over 3 bets yields about 0.333M. Zero opportunities yields
        /// decimal.MinValue in place of a ratio.
        /// </summary>
        public override object Value {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numfacingbet > 0 ? (decimal)numfacingbetfold * 1.0M / (decimal)numfacingbet : decimal.MinValue; } }
        public override object Denominator {[MethodImpl(MethodImplOptions.NoInlining)]  get { return numfacingbet; } }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with zeroed counters; the counts are not copied.
            return new StatPostflopFold();
        }
    }
}
