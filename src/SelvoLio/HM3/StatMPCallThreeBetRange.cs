/*
 * Builds a middle-position figure from two rates. The first is how often the player called a
 * preflop 3-bet out of the 3-bets they answered. The second is how often they raised first when
 * the pot was unopened or limped. ProcessPlayerHand updates four counters per hand, and Value
 * multiplies the two rates. Denominator exposes all four raw counts so they can be combined
 * elsewhere.
 */
using System;

namespace SelvoLio.HM3
{
    #region Using Directives

    using System.Threading;

    #endregion

    public class StatMPCallThreeBetRange : StatBase
    {
        #region Private Statistics Fields

        /// <summary>
        /// Preflop raises made from an unopened or limped pot; this is the numerator of the raise
        /// rate.
        /// </summary>
        private int _HMP_DidPFR;
        /// <summary>
        /// Hands where the pot was unopened or limped when the player acted; this is the divisor of
        /// the raise rate.
        /// </summary>
        private int _HMP_DidPFR_3B_Possible;
        /// <summary>
        /// 3-bets the player folded to, called or raised.
        /// </summary>
        private int _HMP_Total3BetOppty;
        /// <summary>
        /// Calls of a 3-bet; each one also satisfies the opportunity check, so this never exceeds
        /// _HMP_Total3BetOppty.
        /// </summary>
        private int _HMP_DidCall3Bet;

        #endregion

        #region Public Properties

        public override string Header { get => "MP 3B"; }

        public override string SearchTerms { get => "MP"; }

        public override string UserStatname { get => "MP 3B"; }

        public override StatCategories Category { get => StatCategories.vsThreeBet; }

        public override string NumericalSortKey1 { get => "ZZZZZN"; }

        public override string HeaderMouseOverText { get => "3-bet as a percentage of Preflop Raise Attempts from the Middle Position"; }

        public override string MouseOverText { get => $"Call 3-Bets (MP): {_HMP_DidCall3Bet} / 3-Bet Opportunity (MP): {_HMP_Total3BetOppty} / Preflop Raise Attempts (MP): {_HMP_DidPFR} / Preflop Raise Attempts (MP): {_HMP_DidPFR_3B_Possible}"; }

        public override object Value
        {
            get
            {
                // Example: 6 calls out of 10 opportunities, and 30 raises out of 100 chances,
                // gives 0.6 × 0.3 = 0.18. If either divisor is zero the result is 0M.
                return _HMP_Total3BetOppty > 0 && _HMP_DidPFR_3B_Possible > 0 ? ((Decimal)(_HMP_DidCall3Bet)) * 1.0M / (Decimal)(_HMP_Total3BetOppty) * ((Decimal)_HMP_DidPFR * 1.0M / (Decimal)_HMP_DidPFR_3B_Possible) : 0M;
            }
        }

        /// <summary>
        /// The tuple order is calls, raises, 3-bet opportunities, raise chances. This differs from
        /// the field order, so anything reading the tuple must use this order.
        /// </summary>
        public override object Denominator { get { return Tuple.Create((Decimal)_HMP_DidCall3Bet * 1.0M, (Decimal)_HMP_DidPFR * 1.0M, (Decimal)_HMP_Total3BetOppty * 1.0M, (Decimal)_HMP_DidPFR_3B_Possible * 1.0M); } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        #endregion

        #region Public Methods

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Hands that are not playable, are not from middle position, or where stack sizes rule
            // out a raise or a 3-bet, add nothing to any counter.
            if (playerhand.IsHandPlayable && playerhand.Position == PositionType.MiddlePosition && !playerhand.NoPfrPossibleDueToStackSizes && !playerhand.No3BetPossibleDueToStackSizes)
            {
                if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
                {
                    // The raise-chance count only includes pots that were unopened or had limpers.
                    // This keeps the raise rate to spots where the player could make the first
                    // raise.
                    Interlocked.Increment(ref _HMP_DidPFR_3B_Possible);
                    if (playerhand.DidPfr)//get all pfr, in all relevant game-states
                    {
                        Interlocked.Increment(ref _HMP_DidPFR);
                    }
                }

                // A hand that faces a 3-bet but has none of the fold, call or raise flags set adds
                // nothing to either counter.
                if (playerhand.FacingPreFlopThreeBet)
                {
                    //(All)
                    if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                    {
                        Interlocked.Increment(ref _HMP_Total3BetOppty);//call  3bet opp 
                    }
                    //(call...)
                    if (playerhand.CalledPreFlopThreeBet)
                    {
                        Interlocked.Increment(ref _HMP_DidCall3Bet);
                    }
                }
            }
        }

        public override object Clone()
        {
            // Returns a new instance with all four counters at zero; existing counts are not
            // copied.
            return new StatMPCallThreeBetRange();
        }

        #endregion
    }
}
