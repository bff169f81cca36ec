/*
 * Computes a middle-position figure limited to 3-bets whose first 3-bettor was not in either
 * blind. It multiplies the call rate against those 3-bets by the raise rate from unopened or
 * limped pots. ProcessPlayerHand updates four counters per hand, Value combines them, and
 * Denominator hands the raw counts to the caller. The raise counters follow exactly the same rules
 * as in the in-position stat, so only the 3-bet counters differ between the two.
 */
using System;

namespace SelvoLio.HM3
{
    #region Using Directives

    using System.Threading;

    #endregion

    public class StatMPCallThreeBetRangeOOP : StatBase
    {
        #region Private Statistics Fields

        /// <summary>
        /// Raises from an unopened or limped pot, counted whatever the later 3-bet position turns
        /// out to be.
        /// </summary>
        private int _HMP_DidPFR_Not_EPI;
        /// <summary>
        /// Chances to raise first into an unopened or limped pot; this is the divisor of the raise
        /// rate.
        /// </summary>
        private int _HMP_DidPFR_3B_Possible_Not_EPI;
        /// <summary>
        /// 3-bets from outside the blinds that the player folded to, called or raised.
        /// </summary>
        private int _HMP_Total3BetOppty_Not_EPI;
        /// <summary>
        /// Calls of a non-blind 3-bet; each one also passes the opportunity check, so this count
        /// cannot exceed _HMP_Total3BetOppty_Not_EPI.
        /// </summary>
        private int _HMP_DidCall3Bet_Not_EPI;
        #endregion

        #region Public Properties

        public override string Header { get => "CF MP 3B OOP"; }

        public override string SearchTerms { get => "MP"; }

        public override string UserStatname { get => "CF MP 3B OOP"; }

        public override StatCategories Category { get => StatCategories.vsThreeBet; }

        public override string NumericalSortKey1 { get => "ZZZZZN"; }

        public override string HeaderMouseOverText { get => "Call vs 3-bet when out of position from the Middle Position"; }

        public override string MouseOverText { get => $"Call vs 3-Bet out of position (MP): {_HMP_DidCall3Bet_Not_EPI} / 3-Bet out of position (MP): {_HMP_Total3BetOppty_Not_EPI} / Preflop Raise Attempts (MP): {_HMP_DidPFR_Not_EPI} / Preflop Raise Attempts (MP): {_HMP_DidPFR_3B_Possible_Not_EPI}"; }

        public override object Value
        {
            get
            {
                // Example: 3 calls out of 12 non-blind 3-bets, and 20 raises out of 80 chances,
                // gives 0.25 × 0.25 = 0.0625. If either divisor is zero the result is 0M.
                return _HMP_Total3BetOppty_Not_EPI > 0 && _HMP_DidPFR_3B_Possible_Not_EPI > 0 ? ((Decimal)(_HMP_DidCall3Bet_Not_EPI)) * 1.0M / (Decimal)(_HMP_Total3BetOppty_Not_EPI) * ((Decimal)_HMP_DidPFR_Not_EPI * 1.0M / (Decimal)_HMP_DidPFR_3B_Possible_Not_EPI) : 0M;
            }
        }

        /// <summary>
        /// The tuple holds calls, raises, opportunities and raise chances, in that order, which is
        /// not the order the fields are declared in.
        /// </summary>
        public override object Denominator { get { return Tuple.Create((Decimal)_HMP_DidCall3Bet_Not_EPI * 1.0M, (Decimal)_HMP_DidPFR_Not_EPI * 1.0M, (Decimal)_HMP_Total3BetOppty_Not_EPI * 1.0M, (Decimal)_HMP_DidPFR_3B_Possible_Not_EPI * 1.0M); } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        #endregion

        #region Public Methods

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // A hand that is unplayable, not from middle position, or blocked by stack sizes for a
            // raise or a 3-bet leaves every counter unchanged.
            if (playerhand.IsHandPlayable && playerhand.Position == PositionType.MiddlePosition && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
            {
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    // Counted only when the pot was unopened or limped as the player acted; the
                    // same hand can also reach the 3-bet check below.
                    Interlocked.Increment(ref _HMP_DidPFR_3B_Possible_Not_EPI);
                    if (playerhand.DidPfr)//get all pfr, in all relevant game-states
                    {
                        Interlocked.Increment(ref _HMP_DidPFR_Not_EPI);
                    }
                }

                // Any first 3-bettor position other than the blinds counts here. Together with
                // the IP stat this covers every 3-bet exactly once.
                if (playerhand.FacingPreFlopThreeBet && (playerhand.FirstThreeBetPositionType != (short)PositionType.SmallBlind && playerhand.FirstThreeBetPositionType != (short)PositionType.BigBlind))
                {
                    //(All)
                    if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                    {
                        // A non-blind 3-bet with none of the fold, call or raise flags set is not
                        // counted as an opportunity.
                        Interlocked.Increment(ref _HMP_Total3BetOppty_Not_EPI);//call  3bet opp 
                    }
                    //(call...)
                    if (playerhand.CalledPreFlopThreeBet)
                    {
                        // This check runs separately from the opportunity check, but a call also
                        // satisfies that check, so each counted call is also counted as an
                        // opportunity.
                        Interlocked.Increment(ref _HMP_DidCall3Bet_Not_EPI);
                    }
                }
            }
        }

        public override object Clone()
        {
            // Returns a new instance with empty counters rather than a copy of the current counts.
            return new StatMPCallThreeBetRangeOOP();
        }

        #endregion
    }
}
