/*
 * Computes how often the player folds on the turn when facing a bet without having checked the
 * turn first. Each such hand is an opportunity, and those flagged TurnFacingBetFold are folds. The
 * filter tests only CheckTurn and TurnFacingBet; no position property is read here. The ratio, the
 * denominator and the tooltip come from the same two counters.
 */
using SelvoLio.HM3;
using LeakBuster2NL.Common;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatTurnFoldInPosition : StatBase
    {
        private int myTurnsIPFacingBet = 0;
        private int myTurnsIPFolded = 0;

        /// <summary>
        /// Hands where the player checked the turn are excluded even if they later faced a bet, so
        /// check-folds never count here.
        /// </summary>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // filter the hands
            if (playerhand.CheckTurn || !playerhand.TurnFacingBet ) { return;}

            // then update the counts
            Interlocked.Increment(ref myTurnsIPFacingBet);
            // The fold flag is only consulted after the opportunity counter rose, keeping folds at
            // or below opportunities.
            if (playerhand.TurnFacingBetFold)
            {
                Interlocked.Increment(ref myTurnsIPFolded);
            }
        }

      
        public override string Header
        {
            get { return "Turn fold in position"; }
        }

        public override string SearchTerms
        {
            get { return "FIP"; }
        }

        public override string UserStatname
        {
            get { return "qt_f_turn_foldip"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Turn; }
        }

        public override string NumericalSortKey1
        {
            get { return "5500"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Turn fold in position"; }
        }

        public override string MouseOverText
        { get { return myTurnsIPFacingBet.ToString() + " opportunities / " + myTurnsIPFolded.ToString() + " occurrences"; } }

        public override object Value
        {
            // For example, 6 folds out of 20 bets faced give 0.3. No bets faced gives
            // decimal.MinValue.
            get { return myTurnsIPFacingBet > 0 ? (decimal)myTurnsIPFolded * 1.0m / myTurnsIPFacingBet : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return myTurnsIPFacingBet; }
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
            return new StatTurnFoldInPosition();
        }
    }
}
