/*
 * Computes the raise-then-call ratio against a flop c-bet in raised pots that never reached a
 * 3-bet or 4-bet. After the early c-bet check, each branch combines a raised-pot test, the flop
 * action test for its path, and the exclusion of all 3-bet and 4-bet flags. The check-raise path
 * is scored on "XRC" and the raise path on "RC". The counters are shared across calls, incremented
 * with Interlocked, and turned into a ratio by Value.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
   public class StatTotalRaiseCallVsFlopCBetRaisedPot : StatBase
   {
      /// <summary>
      /// Qualifying hands; the divisor in Value.
      /// </summary>
      private int opportunities;
      /// <summary>
      /// Qualifying hands whose flop string matched the success prefix.
      /// </summary>
      private int successes;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
      {
         // A hand not facing a c-bet is left out of both counters.
         if (!playerhand.FacingFlopContinuationBet) return;
         // The raised-pot test passes if any one of four things holds: the player raised preflop,
         // faced a Raiser, faced a RaiserPlusCallers, or has a preflop action string longer than
         // one character. A two-character preflop string qualifies even when the other three are
         // false. The four negated flags then exclude any hand with 3-bet or 4-bet involvement, so
         // hands counted by the 3-bet and 4-bet stats above are never counted here.
         if ((playerhand.DidPfr || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser ||
               playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
               || playerhand.PreFlopActionsString.Length > 1) &&
              playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2 && !playerhand.DidThreeBet && !playerhand.FacingPreFlopThreeBet && !playerhand.DidFourBet &&
              !playerhand.FacingPreFlopFourBet)
         {
            Interlocked.Increment(ref opportunities);
            // An "XRC" start (check-raise, then call) makes a success; any other, an opportunity.
            if (!playerhand.FlopActionsString.StartsWith("XRC"))
               return;
            Interlocked.Increment(ref successes);
         }
         else if ((playerhand.DidPfr || playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser ||
                   playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers
                   || playerhand.PreFlopActionsString.Length > 1) &&
                  (playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1 && !playerhand.CheckFlop) && !playerhand.DidThreeBet &&
                  !playerhand.FacingPreFlopThreeBet && !playerhand.DidFourBet &&
                  !playerhand.FacingPreFlopFourBet)
         {
            Interlocked.Increment(ref opportunities);
            // Only a flop action string beginning with "RC" (raise, then call) makes a success.
            if (!playerhand.FlopActionsString.StartsWith("RC"))
               return;
            Interlocked.Increment(ref successes);
         }
      }

      public override string Header
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "X-R% vs rCBet"; }
      }

      public override string SearchTerms
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Facing,Flop,CBet,Raise,Call,X-R,Pot,Raised"; }
      }

      public override string UserStatname
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. Cbet on the Flop in Raised Pot"; }
      }

      public override StatCategories Category
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return StatCategories.vsContinuationBet; }
      }

      public override string NumericalSortKey1
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "222"; }
      }

      public override string HeaderMouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. C-Bet on the Flop in Raised Pot"; }
      }

      public override string MouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. C-Bet on the Flop in Raised Pot. Number in ( ) is the number of such instances."; }
      }

      public override object Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get
         {
            // Dividing by opportunities with a 1.0 multiplier gives a fraction, e.g. 5 of 20 gives
            // 0.25. decimal.MinValue stands in for "no opportunities", which avoids a divide by
            // zero.
            return opportunities > 0
               ? ((decimal)successes) * new decimal(10, 0, 0, false, 1) / (decimal)opportunities
               : decimal.MinValue;
         }
      }

      public override object Denominator
      {
         // The opportunity count that Value divides by.
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return opportunities; }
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
         // Returns a new instance with both counters at zero.
         return new StatTotalRaiseCallVsFlopCBetRaisedPot();
      }
   }
}
