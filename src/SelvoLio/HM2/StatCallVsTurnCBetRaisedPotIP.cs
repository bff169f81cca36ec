/*
 * Tracks how often the hero called a turn continuation bet in pots without a preflop three-bet or
 * four-bet, as calls divided by hands where the hero answered that bet. ProcessPlayerHand screens
 * each hand and updates two counters with Interlocked. Value and Denominator report the totals.
 * Clone returns an empty instance used as a template.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatCallVsTurnCBetRaisedPotIP : StatBase
    {
        #region Variables and Properties

        #region Sample Size

        // Stats
        private int _samples;
        /// <summary>
        /// _samples counts screened hands where the hero answered the turn c-bet by fold, call or
        /// raise, and _calls the called ones, so _calls is at most _samples.
        /// </summary>
        private int _calls;

        #endregion


        #region Header

        public override string Header
        {
            get { return "CT - Vs R-Pot"; }
        }

        #endregion


        #region Search Terms

        public override string SearchTerms
        {
            get { return "Call TCBet Vs RPot*###*Hero"; }
        }

        #endregion


        #region User StatName

        public override string UserStatname
        {
            get { return "CallTurnCBet(vsRaisedPot)_%"; }
        }

        #endregion


        #region Stat Category

        public override StatCategories Category
        {
            get { return StatCategories.vsContinuationBet; }
        }

        #endregion


        #region NumericalSortKeys

        public override string NumericalSortKey1
        {
            get { return "(Blank)"; }
        }

        #endregion


        #region Header Mouseover Text

        public override string HeaderMouseOverText
        {
            get { return "Hero - Call Turn Continuation Bet % Vs. Raised Pot In Position"; }
        }

        #endregion


        #region Mouseover Text

        public override string MouseOverText
        {
            get { return "CallTurnCBet(vsRaisedPot)_%"; }
        }

        #endregion


        #region Value

        public override object Value
        {
            // The result runs from 0 to 1: for example, 4 calls in 8 samples returns 0.5. With no
            // samples it returns decimal.MinValue instead of a division error.
            get { return (_samples > 0) ? (decimal)_calls * 1.0m / _samples : decimal.MinValue; }

        }
        #endregion Value


        #region Denominator

        public override object Denominator
        {
            // Returns the count Value divides by, boxed as an int.
            get { return _samples; }
        }

        #endregion Denominator




        #region StatAggregator

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        #endregion StatAggregator


        #region DataType

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        #endregion DataType

        #endregion Variables and Properties



        #region Process Playerhand

        /// <summary>
        /// Loop through PlayerHands and compute stats
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The hand is dropped without a turn c-bet, or if either three-bet flag or either
            // four-bet flag is set, or if the preflop string exceeds two characters. It is also
            // dropped when CouldThreeBet is true and the preflop string equals "C", a case the
            // three-bet turn stat counts instead. CheckTurn true with more than one turn action
            // also drops it.
            if (!playerhand.FacingTurnContinuationBet || playerhand.FacingPreflopThreeBet || playerhand.DidThreeBet || (playerhand.CouldThreeBet == true && playerhand.PreflopActionsString == "C") || playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2 || (playerhand.CheckTurn == true && playerhand.TurnActionsString.Length > 1)) return;
            // Only a fold, call or raise against the c-bet adds a sample.
            if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet) Interlocked.Increment(ref _samples);
            // Each call also passed the sample test above, keeping the ratio at or below 1.
            if (playerhand.CalledTurnContinuationBet) Interlocked.Increment(ref _calls);
            
        }

        /// <summary>
        /// Clone this stat - used to make templates
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // A fresh object is built, so counts from this instance never carry over.
            return new StatCallVsTurnCBetRaisedPotIP();
        }

        #endregion Process Playerhand
    }
}
