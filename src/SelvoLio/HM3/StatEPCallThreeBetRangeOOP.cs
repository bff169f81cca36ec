/*
 * Computes the early-position figure for three-bets that did not come from a blind, as the raise
 * rate multiplied by the call rate against those three-bets. ProcessPlayerHand uses the same guard
 * and raise-chance counting as the blind variant. Its filter is the opposite one, so each faced
 * three-bet lands in exactly one of the two stats. Value, Denominator and MouseOverText read the
 * four counters, and Clone returns zeroed ones.
 */
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatEPCallThreeBetRangeOOP : StatBase
    {
        /// <summary>
        /// Playable early-position hands in unopened or limped pots with stacks that allow an open
        /// raise and a three-bet. The guard and branch match the blind variant, so this count
        /// equals that one.
        /// </summary>
        private int _hands_Opportunity;
        /// <summary>
        /// Chances where DidPfr is set. This is a subset of the chance count.
        /// </summary>
        private int _hands_PFR;
        private int _hands_FoldThreeBet;
        private int _hands_CallThreeBet;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every counter below depends on this guard, so an unplayable hand or a stack-limited
            // hand adds nothing.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.EarlyPosition || playerhand.NoPfrPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
                return;

            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                Interlocked.Increment(ref _hands_Opportunity);
                if (playerhand.DidPfr)
                    Interlocked.Increment(ref _hands_PFR);
            }
            
            if (!playerhand.FacingPreFlopThreeBet)
                return;

            // Three-bets whose first three-bettor sat in a blind leave here. Every other position
            // type continues, which is the complement of the blind variant's filter.
            if (playerhand.FirstThreeBetPositionType == (short)PositionType.SmallBlind ||
                playerhand.FirstThreeBetPositionType == (short)PositionType.BigBlind)
                return;

            // Answered three-bets from non-blind seats, whether the answer was a fold, call or
            // raise. This is the call-rate divisor.
            if (playerhand.FoldedToPreFlopThreeBet || playerhand.CalledPreFlopThreeBet || playerhand.RaisedPreFlopThreeBet)
                Interlocked.Increment(ref _hands_FoldThreeBet);

            if (!playerhand.CalledPreFlopThreeBet)
                return;

            // Calls of those three-bets. It is always at or below the answered count.
            Interlocked.Increment(ref _hands_CallThreeBet);
        }

        public override string Header
        {
            get { return "EP Call 3B OOP %"; }
        }

        public override string SearchTerms
        {
            get { return "EP,call,3b,3-bet,3-bet,threebet,"; }
        }

        public override string UserStatname
        {
            get { return "Call EP 3B OOP %"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "19"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "PFR OOP * Fold3B OOP / EP FACING 3B OOP * call 3B OOP"; }
        }

        public override string MouseOverText
        {
            get
            {
                return
                    "Break-down: EP OOP hooverUp count * fold3B OOP / EP OOP faced3B * call3B OOP" +
                    System.Environment.NewLine +
                    "Break-down: " + _hands_CallThreeBet.ToString() + " / " + _hands_FoldThreeBet.ToString()
                    + " * " + _hands_PFR.ToString() + " / " + _hands_Opportunity.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // A zero divisor on either side gives 0M instead of a ratio.
                if (_hands_FoldThreeBet <= 0 || _hands_Opportunity <= 0)
                    return 0M;

                // Example: 4 calls out of 16 answered, and 20 raises in 80 chances, give 0.25 ×
                // 0.25 = 0.0625.
                return ((decimal)_hands_CallThreeBet * 1.0M / _hands_FoldThreeBet) * ((decimal)_hands_PFR * 1.0M / _hands_Opportunity);
            }
        }

        public override object Denominator
        {
            // Numerators first (calls, raises), then divisors (answered three-bets, chances).
            get { return new System.Tuple<decimal, decimal, decimal, decimal>((decimal)_hands_CallThreeBet * 1.0M, (decimal)_hands_PFR * 1.0M, (decimal)_hands_FoldThreeBet * 1.0M, (decimal)_hands_Opportunity * 1.0M); }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            return new StatEPCallThreeBetRangeOOP();
        }

    }
}
