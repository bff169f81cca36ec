using System.Data.Common;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts hands where the player checked the flop, passed on a flop continuation bet, then
    /// checked, called or bet the turn, and reports how often the turn was bet. Each instance keeps
    /// its own tallies.
    /// </summary>
    public class StatDelayedTurnCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Opportunities; incremented only after every filter in ProcessPlayerHand passes, so it is
        /// always at least numerator.
        /// </summary>
        int denominator = 0;
        /// <summary>
        /// Hands counted in denominator where the player also bet the turn.
        /// </summary>
        int numerator = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The flop string must be exactly "X", a single check; any longer flop line such as
            // "XC" is excluded. The turn string must be exactly "C" or "X" unless the player bet the
            // turn. Hands where the player three-bet or four-bet are left out entirely.
            if (!playerhand.SawTurn ||
                    playerhand.FlopContinuationBetPossible == false ||
                    playerhand.FlopContinuationBetMade == true ||
                    playerhand.FlopActionsString != (string)"X" ||
                    (
                        playerhand.TurnActionsString != (string)"C" &&
                        playerhand.TurnActionsString != (string)"X" &&
                        !playerhand.BetTurn
                    ) ||
                    playerhand.DidThreeBet == true ||
                    playerhand.DidFourBet == true)
                return;

            // Interlocked keeps the count exact when hands are processed on several threads
            // against the same instance.
            Interlocked.Increment(ref denominator);

            // Only qualifying hands reach this check, so a turn bet outside the filter never
            // raises numerator.
            if (!playerhand.BetTurn)
                return;

            Interlocked.Increment(ref numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"TCR%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"CBET"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Delayed Turn CBet When Raised Pot"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.ContinuationBet; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBET104"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Turn Continuation Bet % when raised pot faced"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (string)"Continuation bet % on turn when you checked flop, someone else continuation bet flop, and the pot is still unraised<br><br>Opportunities: " + denominator.ToString() + (string)" Made: " + numerator.ToString(); }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (denominator > 0 ? ((decimal)(numerator) * 1.0M) / (decimal)denominator : decimal.MinValue); }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return denominator; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with both counts at zero; tallies are not copied.
            return new StatDelayedTurnCBetRaisedPot();
        }
    }
}
