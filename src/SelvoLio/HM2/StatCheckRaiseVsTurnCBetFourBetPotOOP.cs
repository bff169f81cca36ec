/*
 * Measures how often a player who checked the turn then raised the opponent's turn continuation
 * bet, limited to pots with a preflop four-bet or a longer preflop line. The filters run in order:
 * facing a turn c-bet, having checked the turn, more than one turn action, and then the pot-type
 * test. Only after these are the opportunity and the raise counted. Hands where stack sizes rule
 * out a second turn raise are left out of both counters.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{

   /// <summary>
   /// Percentage of times a player will check-raise on the turn against an opposing continuation-bet
   /// following a call in the flop and a four-bet preflop with the turn being an out of position situation 
   /// </summary>
   public class StatCheckRaiseVsTurnCBetFourBetPotOOP : StatBase
   {
      private int Denominatorcounter;
      private int Numeratorcounter;

      public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
      {
         if (!playerhand.FacingTurnContinuationBet)
            return;

         if (!playerhand.CheckTurn)
            return;

         // A turn string of one character means the player never acted after checking, so there is
         // no response to the bet to measure.
         if (playerhand.TurnActionsString.Length <= 1)
            return;

         // The hand passes if the player faced or made a four-bet, or has more than two preflop
         // actions. For example, "cc" with neither four-bet flag set is rejected.
         if (!playerhand.FacingPreflopFourBet
             && !playerhand.DidFourBet
             && (playerhand.PreflopActionsString.Length <= 2))
         {
            return;
         }

         // An opportunity needs a recorded fold, call or raise against the c-bet, plus room for a
         // second raise.
         if (playerhand.FoldedToTurnContinuationBet
             || playerhand.CalledTurnContinuationBet
             || playerhand.RaisedTurnContinuationBet)
         {
            if (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
            {
               Interlocked.Increment(ref this.Denominatorcounter);
            }
         }

         // Using the same stack test as the denominator keeps every numerator hand inside the
         // denominator.
         if (!playerhand.RaisedTurnContinuationBet || playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
            return;

         Interlocked.Increment(ref this.Numeratorcounter);
      }

      public override string Header => "SB Check-Raise TCB FP";
      public override string SearchTerms => "SBTCheckRaiseCB TP";
      public override string UserStatname => "Check-Raise vs CBet Turn FP OOP";
      public override StatCategories Category => StatCategories.vsContinuationBet;
      public override string NumericalSortKey1 => "C";
      public override string HeaderMouseOverText => "Check-Raise vs Turn Continuation Bet Four Bet Pot OOP";
      public override string MouseOverText => "Check-Raise vs CBet Turn FP OOP";

      public override object Value => (this.Denominatorcounter > 0) ? (decimal)this.Numeratorcounter * 1.0m / Denominatorcounter : decimal.MinValue;
      public override object Denominator => Denominatorcounter;
      public override StatAggregators Aggregator => StatAggregators.Average;
      public override StatDataTypes DataType => StatDataTypes.Percentage;

      public override object Clone()
      {
         return new StatCheckRaiseVsTurnCBetFourBetPotOOP();
      }

   }
}
