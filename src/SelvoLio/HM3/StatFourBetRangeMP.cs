/*
 * Counts Middle Position hands that are playable. It tracks how often an unraised pot was opened,
 * and how often a preflop 3-bet that allowed a 4-bet was met with one. ProcessPlayerHand alone
 * updates the counters, through atomic increments, while Value, Denominator and MouseOverText read
 * them. Value multiplies the 4-bet rate by the open-raise rate. It returns Decimal.MinValue
 * whenever either rate has no base yet. Clone starts a separate instance with zeroed counters.
 */
using System;

namespace SelvoLio.HM3
{
    // -------------------------------------------------------------------------

    public class StatFourBetRangeMP : StatBase
    {
        /// <summary>
        /// Raised only after facedThreeBetCount in the same call, so it stays at or below it.
        /// </summary>
        private Int32 fourBetCount;
        /// <summary>
        /// Hands that faced a preflop 3-bet and could 4-bet; this is the divisor for fourBetCount
        /// in Value.
        /// </summary>
        private Int32 facedThreeBetCount;
        private Int32 pfrCount;
        /// <summary>
        /// Divisor for openRaiseCount in Value; since opens are counted only inside this branch,
        /// they never outnumber it.
        /// </summary>
        private Int32 unraisedPotCount;
        private Int32 openRaiseCount;
        private Int32 handCount;

        // ---------------------------------------------------------------------

        public override void ProcessPlayerHand( HM3PlayerHand playerhand )
        {
            // Unplayable hands and hands outside Middle Position are ignored entirely.
            if ( !playerhand.IsHandPlayable || playerhand.Position != PositionType.MiddlePosition ) {
                return;
            }

            // Interlocked increments keep the tallies exact under concurrent calls.
            System.Threading.Interlocked.Increment( ref this.handCount );

            if ( playerhand.DidPfr ) {
                System.Threading.Interlocked.Increment( ref this.pfrCount );
            }

            // Checked separately from the 3-bet conditions below, so one hand may add to both
            // rates.
            if ( playerhand.FacingUnraisedPotPreFlop ) {
                System.Threading.Interlocked.Increment( ref this.unraisedPotCount );

                if ( playerhand.DidPfr ) {
                    System.Threading.Interlocked.Increment( ref this.openRaiseCount );
                }
            }

            // Both conditions are needed; a 3-bet faced without a 4-bet option counts toward
            // neither 3-bet counter.
            if ( !playerhand.FacingPreFlopThreeBet || !playerhand.CouldFourBet ) {
                return;
            }

            System.Threading.Interlocked.Increment( ref this.facedThreeBetCount );

            // The return here ensures only hands already counted as facing a 3-bet can add a
            // 4-bet.
            if ( !playerhand.DidFourBet ) {
                return;
            }

            System.Threading.Interlocked.Increment( ref this.fourBetCount );
        }

        // ---------------------------------------------------------------------

        #region [-- Stat Properties --]

        // ........................................
        public override String Header
        {
            get { return "FB Range MP"; }
        }

        // ........................................
        public override String SearchTerms
        {
            get { return "FB MP"; }
        }

        // ........................................
        public override String UserStatname
        {
            get { return "4-Bet range v 3Bet vs O"; }
        }

        // ........................................
        public override StatCategories Category
        {
            get { return StatCategories.FourBetPlus; }
        }

        // ........................................
        public override String NumericalSortKey1
        {
            get { return "9"; }
        }

        // ........................................
        public override String HeaderMouseOverText
        {
            get { return "Percentage of time Hero makes or calls a 4-Bet in mid position vs an early position 3-Bet?"; }
        }

        // ........................................
        public override String MouseOverText
        {
            // Puts the four raw counters on separate lines with Environment.NewLine.
            get { return "4-Bets: " + this.fourBetCount.ToString() +
                            Environment.NewLine + "Faced 3-Bets: " + this.facedThreeBetCount.ToString() +
                            Environment.NewLine + "Times Opened: " + this.openRaiseCount.ToString() +
                            Environment.NewLine + "Raised: " + this.unraisedPotCount.ToString(); }
        }

        // ........................................
        public override Object Value
        {
            get
            {
                // Returns Decimal.MinValue if either base is zero, so there is no division by
                // zero. Otherwise it returns (fourBet/faced) × (open/unraised). For example, 3
                // 4-bets from 6 faced and 10 opens from 40 unraised pots give 0.5 × 0.25 = 0.125.
                // The increment order keeps both factors, and their product, between 0 and 1.
                return this.facedThreeBetCount <= 0 || this.unraisedPotCount <= 0
                    ? Decimal.MinValue
                    : (Decimal)this.fourBetCount * 1.0m / (Decimal)this.facedThreeBetCount * ((Decimal)this.openRaiseCount * 1.0m / (Decimal)this.unraisedPotCount );
                
            }
        }

        public override object Denominator
        {
            get
            {
                // Gives the raw counts in the order 4-bets, opens, faced 3-bets, unraised pots
                // rather than a finished ratio.
                return new Tuple<Decimal, Decimal, Decimal, Decimal>((Decimal)this.fourBetCount * 1.0m, (Decimal)this.openRaiseCount * 1.0m, (Decimal)this.facedThreeBetCount * 1.0m, (Decimal)this.unraisedPotCount * 1.0m);
            }
        }

        // ........................................
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        // ........................................
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        #endregion

        // ---------------------------------------------------------------------

        public override object Clone()
        {
            // A brand-new instance; counters are not carried over, so all start at zero.
            return new StatFourBetRangeMP();
        }
    }
}
