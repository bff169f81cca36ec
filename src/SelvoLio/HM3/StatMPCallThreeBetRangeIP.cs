/*
 * Computes a middle-position figure limited to 3-bets whose first 3-bettor sat in the small or big
 * blind. It multiplies the player's call rate against those 3-bets by their raise rate from
 * unopened or limped pots. ProcessPlayerHand updates four counters per hand, Value combines them,
 * and Denominator returns the raw counts. The raise counters use exactly the same conditions as in
 * the out-of-position stat, so both stats share the same raise-rate factor.
 */
using System;

namespace SelvoLio.HM3
{
    #region Using Directives

    using System.Threading;

    #endregion

    public class StatMPCallThreeBetRangeIP : StatBase
    {
        #region Private Statistics Fields

        /// <summary>
        /// Raises from an unopened or limped pot; the blind filter below does not affect this
        /// counter.
        /// </summary>
        private int _HMP_DidPFR_EPI;
        /// <summary>
        /// Unopened or limped chances to raise; the 3-bet position filter does not affect this
        /// counter either.
        /// </summary>
        private int _HMP_DidPFR_3B_Possible_EPI;
        /// <summary>
        /// 3-bets from the blinds that the player folded to, called or raised.
        /// </summary>
        private int _HMP_Total3BetOppty_EPI;
        /// <summary>
        /// Calls of a blind 3-bet; each one also passes the opportunity check, so this stays at or
        /// below _HMP_Total3BetOppty_EPI.
        /// </summary>
        private int _HMP_DidCall3Bet_EPI;
        #endregion

        #region Public Properties

        public override string Header { get => "CF MP 3B IP"; }

        public override string SearchTerms { get => "MP"; }

        public override string UserStatname { get => "CF MP 3B IP"; }

        public override StatCategories Category { get => StatCategories.vsThreeBet; }

        public override string NumericalSortKey1 { get => "ZZZZZN"; }

        public override string HeaderMouseOverText { get => "Call vs 3-bet when in position from the Middle Position"; }

        public override string MouseOverText { get => $"Call vs 3-Bet in position (MP): {_HMP_DidCall3Bet_EPI} / 3-Bet in position (MP): {_HMP_Total3BetOppty_EPI} / Preflop Raise Attempts (MP): {_HMP_DidPFR_EPI} / Preflop Raise Attempts (MP): {_HMP_DidPFR_3B_Possible_EPI}"; }

        public override object Value
        {
            get
            {
                // Example: 4 calls out of 8 blind 3-bets, and 25 raises out of 100 chances, gives
                // 0.5 × 0.25 = 0.125. If either divisor is zero the result is 0M.
                return _HMP_Total3BetOppty_EPI > 0 && _HMP_DidPFR_3B_Possible_EPI > 0 ? ((Decimal)(_HMP_DidCall3Bet_EPI)) * 1.0M / (Decimal)(_HMP_Total3BetOppty_EPI) * ((Decimal)_HMP_DidPFR_EPI * 1.0M / (Decimal)_HMP_DidPFR_3B_Possible_EPI) : 0M;
            }
        }
        /// <summary>
        /// The tuple order is calls, raises, opportunities, raise chances. This does not follow the
        /// field declaration order.
        /// </summary>
        public override object Denominator { get { return Tuple.Create((Decimal)_HMP_DidCall3Bet_EPI * 1.0M, (Decimal)_HMP_DidPFR_EPI * 1.0M, (Decimal)_HMP_Total3BetOppty_EPI * 1.0M, (Decimal)_HMP_DidPFR_3B_Possible_EPI * 1.0M); } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        #endregion

        #region Public Methods

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The hand must be playable and from middle position, and stack sizes must allow both
            // a raise and a 3-bet; otherwise no counter changes.
            if (playerhand.IsHandPlayable && playerhand.Position == PositionType.MiddlePosition && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
            {
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    // Only counted when the player acted first into an unopened or limped pot, so
                    // the raise rate covers only first-in spots.
                    Interlocked.Increment(ref _HMP_DidPFR_3B_Possible_EPI);
                    if (playerhand.DidPfr)//get all pfr, in all relevant game-states
                    {
                        Interlocked.Increment(ref _HMP_DidPFR_EPI);
                    }
                }


                // Only 3-bets whose first 3-bettor sat in a blind count here. The OOP
                // stat takes every other type, so the two splits never overlap.
                if (playerhand.FacingPreFlopThreeBet && (playerhand.FirstThreeBetPositionType == (short)PositionType.SmallBlind || playerhand.FirstThreeBetPositionType == (short)PositionType.BigBlind))
                {
                    //(All)
                    if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                    {
                        // A blind 3-bet with no fold, call or raise flag set does not count as an
                        // opportunity.
                        Interlocked.Increment(ref _HMP_Total3BetOppty_EPI);//call  3bet opp 
                    }
                    //(call...)
                    if (playerhand.CalledPreFlopThreeBet)
                    {
                        Interlocked.Increment(ref _HMP_DidCall3Bet_EPI);
                    }
                }
            }
        }

        public override object Clone()
        {
            // Returns a new instance with all four counters at zero; the current counts are not
            // copied.
            return new StatMPCallThreeBetRangeIP();
        }

        #endregion
    }
}
