/*
 * Measures how often a player who checked the turn then raised the opponent's turn continuation
 * bet in three-bet pots. Hands must face a turn c-bet, check the turn and have more than one turn
 * action before the pot-type test runs. A hand counts as an opportunity only when the player
 * folded, called or raised and a second turn raise was possible by stack sizes, and the raise
 * itself must meet the same stack condition.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{

   /// <summary>
   /// Percentage of times a player will check-raise on the turn against an opposing continuation-bet
   /// following a call in the flop and a three-bet preflop with the turn being an out of position situation 
   /// </summary>
   public class StatCheckRaiseVsTurnCBetThreeBetPotOOP : StatBase
   {
      private int Denominatorcounter;
      private int Numeratorcounter;

      public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
      {
         if (!playerhand.FacingTurnContinuationBet)
            return;

         if (!playerhand.CheckTurn)
            return;

         if (playerhand.TurnActionsString.Length <= 1)
            return;

         // The hand passes only with at most two preflop actions, no four-bet, and either a
         // three-bet faced or made, or CouldThreeBet with the exact line "cc". For example, "rc"
         // with FacingPreflopThreeBet passes, "rc" with no three-bet flags fails, and "rcc" fails
         // on length.
         if (playerhand.FacingPreflopFourBet
             || playerhand.DidFourBet
             || (playerhand.PreflopActionsString.Length > 2)
             || (!playerhand.FacingPreflopThreeBet
                 && !playerhand.DidThreeBet
                 && (!playerhand.CouldThreeBet || (playerhand.PreflopActionsString != "cc"))))
         {
            return;
         }

         // The stack check wraps all three outcomes, so when no second raise fits, the hand is not
         // an opportunity at all.
         if (playerhand.FoldedToTurnContinuationBet
             || playerhand.CalledTurnContinuationBet
             || playerhand.RaisedTurnContinuationBet)
         {
            if (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
            {
               Interlocked.Increment(ref this.Denominatorcounter);
            }
         }

         // This mirrors the denominator's stack test, so the numerator can never exceed the
         // denominator.
         if (!playerhand.RaisedTurnContinuationBet || playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
            return;

         Interlocked.Increment(ref this.Numeratorcounter);
      }

      public override string Header => "SB Check-Raise TCB TP";
      public override string SearchTerms => "SBTCheckRaiseCB TTP";
      public override string UserStatname => "Check-Raise vs CBet Turn TP OOP";
      public override StatCategories Category => StatCategories.vsContinuationBet;
      public override string NumericalSortKey1 => "C";
      public override string HeaderMouseOverText => "Check-Raise vs Turn Continuation Bet Three Bet Pot OOP";
      public override string MouseOverText => "Check-Raise vs CBet Turn TP OOP";

      /// <summary>
      /// Returns a fraction such as 2 raises in 8 chances giving 0.25, or decimal.MinValue when
      /// there were no chances.
      /// </summary>
      public override object Value => (this.Denominatorcounter > 0) ? (decimal)this.Numeratorcounter * 1.0m / Denominatorcounter : decimal.MinValue;
      public override object Denominator => Denominatorcounter;
      public override StatAggregators Aggregator => StatAggregators.Average;
      public override StatDataTypes DataType => StatDataTypes.Percentage;

      public override object Clone()
      {
         return new StatCheckRaiseVsTurnCBetThreeBetPotOOP();
      }
   }
}
