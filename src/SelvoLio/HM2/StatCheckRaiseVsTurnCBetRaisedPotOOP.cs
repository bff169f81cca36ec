/*
 * Measures how often a player who checked the turn then raised the opponent's turn continuation
 * bet in single-raised pots. After the turn c-bet, turn check and turn length filters, any hand
 * showing three-bet or four-bet preflop action is dropped. A surviving hand is an opportunity when
 * the player folded or called, or raised while a second raise was possible. A raise under that
 * same stack condition also counts toward the numerator.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{

   /// <summary>
   /// Percentage of times a player will check-raise on the turn against an opposing continuation-bet
   /// following a call in the flop and a two-bet preflop with the turn being an out of position situation 
   /// </summary>
   public class StatCheckRaiseVsTurnCBetRaisedPotOOP : StatBase
   {
      private int Denominatorcounter;
      private int Numeratorcounter;

      public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
      {
         if (!playerhand.FacingTurnContinuationBet)
            return;

         if (!playerhand.CheckTurn)
            return;

         // A single-character turn string means only the check was recorded, with no answer to the
         // bet.
         if (playerhand.TurnActionsString.Length <= 1)
            return;


         // The hand is rejected for more than two preflop actions or for any three-bet or four-bet
         // faced or made. It is also rejected for the line "cc" when CouldThreeBet is set. For
         // example, "rc" with no bet flags passes, "cc" with CouldThreeBet false passes, and "rrc"
         // fails on length.
         if (playerhand.FacingPreflopFourBet
             || playerhand.DidFourBet
             || (playerhand.PreflopActionsString.Length > 2)
             || playerhand.FacingPreflopThreeBet
             || playerhand.DidThreeBet
             || (playerhand.CouldThreeBet && (playerhand.PreflopActionsString == "cc")))
         {
            return;
         }

         // Here the stack test applies only to raises, so folds and calls count as opportunities
         // even when no second raise was possible.
         if (playerhand.FoldedToTurnContinuationBet
             || playerhand.CalledTurnContinuationBet
             || (playerhand.RaisedTurnContinuationBet && (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes)))
         {
            Interlocked.Increment(ref this.Denominatorcounter);
         }

         // A raise that is excluded for stack reasons is also kept out of the numerator.
         if (!playerhand.RaisedTurnContinuationBet || playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
            return;

         Interlocked.Increment(ref this.Numeratorcounter);
      }

      public override string Header => "SB Check-Raise TCB RP";
      public override string SearchTerms => "SBTCheckRaiseCB TRP";
      public override string UserStatname => "Check-Raise vs CBet Turn RP OOP";
      public override StatCategories Category => StatCategories.vsContinuationBet;
      public override string NumericalSortKey1 => "C";
      public override string HeaderMouseOverText => "Check-Raise vs Turn Continuation Bet Raised Pot OOP";
      public override string MouseOverText => "Check-Raise vs CBet Turn RP OOP";

      public override object Value => (this.Denominatorcounter > 0) ? (decimal)this.Numeratorcounter * 1.0m / Denominatorcounter : decimal.MinValue;
      public override object Denominator => Denominatorcounter;
      public override StatAggregators Aggregator => StatAggregators.Average;
      public override StatDataTypes DataType => StatDataTypes.Percentage;

      public override object Clone()
      {
         return new StatCheckRaiseVsTurnCBetRaisedPotOOP();
      }
   }
}
