/*
 * Tracks how often a player calls when facing a bet on the flop, turn or river, as a share of
 * those spots. ProcessPlayerHand updates two counters with Interlocked once per street, and Value
 * divides them when read, so hands can be processed from several threads.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatPostflopCall : StatBase
    {
        #region fields

        /// <summary>
        /// Calls made while facing a bet; only raised inside a counted opportunity, so it stays at
        /// or below _opportunityCount.
        /// </summary>
        int _callCount = 0;
        int _opportunityCount = 0;

        #endregion // fields

        #region methods

        /// <summary>
        /// A street counts only if the player saw it and faced a bet there. Example: facing bets on
        /// flop and river, calling the flop and folding the river, gives 2 opportunities and 1
        /// call.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.SawFlop && playerhand.FlopFacingBet)
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.FlopFacingBetCall) Interlocked.Increment(ref _callCount);
            }
            if (playerhand.SawTurn && playerhand.TurnFacingBet)
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.TurnFacingBetCall) Interlocked.Increment(ref _callCount);
            }
            if (playerhand.SawRiver && playerhand.RiverFacingBet)
            {
                Interlocked.Increment(ref _opportunityCount);
                if (playerhand.RiverFacingBetCall) Interlocked.Increment(ref _callCount);
            }
        }

        #endregion // methods

        #region properties

        public override string Header
        {
            get { return "PostflopCall"; }
        }
        public override string SearchTerms
        {
            get { return "PostflopCall"; }
        }
        public override string UserStatname
        {
            get { return "PostflopCall"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.PostflopOverall; }
        }
        public override string NumericalSortKey1
        {
            get { return "1"; }
        }
        public override string HeaderMouseOverText
        {
            get { return "Post-Flop Call: percentage of times player calls facing a post-flop bet."; }
        }
        public override string MouseOverText
        {
            get { return string.Empty; }
        }
        public override object Value
        {
            // Decimal division through 1.0M turns the example into 0.5 instead of integer 0; zero
            // opportunities yield decimal.MinValue rather than a division by zero.
            get { return _opportunityCount > 0 ? _callCount * 1.0M / _opportunityCount : decimal.MinValue; }
        }
        public override object Denominator
        {
            get { return _opportunityCount; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        #endregion // properties

        #region copy

        public override object Clone()
        {
            // Starts from zero counts; nothing from this instance is carried over.
            return new StatPostflopCall();
        }

        #endregion // copy
    }
}
