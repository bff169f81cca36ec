/*
 * Computes the raise-then-call ratio against a flop c-bet, counting only hands where the player
 * put in a preflop 4-bet or faced one. Control flow matches the 3-bet variant. A check-raise with
 * room for "XRC" is counted and returns at once. Any other hand has to clear one combined guard
 * before the "RC" raise path adds an opportunity. The counters persist across calls, change only
 * through Interlocked increments, and feed Value and Denominator.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
   public class StatTotalRaiseCallVsFlopCBet4BetPot : StatBase
   {
      /// <summary>
      /// Hands that cleared either path; the divisor in Value.
      /// </summary>
      private int opportunities;

      /// <summary>
      /// The subset of those hands whose flop string began with the success prefix.
      /// </summary>
      private int successes;

      [MethodImpl(MethodImplOptions.NoInlining)]

      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
      {
         // The preflop gate accepts a hand where either DidFourBet or FacingPreFlopFourBet is
         // true, and 3-bet flags play no part. A hand that fails it is still rejected by the
         // repeated tests in the guard below.
         if (playerhand.FacingFlopContinuationBet && (playerhand.DidFourBet || playerhand.FacingPreFlopFourBet))
         {
            if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
               Interlocked.Increment(ref opportunities);
               // Every qualifying check-raise adds an opportunity, and a success only when the
               // string starts with "XRC" (check-raise, then call).
               if (!playerhand.FlopActionsString.StartsWith("XRC"))
                  return;
               Interlocked.Increment(ref successes);
               // The early return keeps a check-raise from being counted a second time on the
               // raise path.
               return;
            }
         }
         // A hand passes only if it did not check, faced a c-bet, had 4-bet involvement, bet or
         // raised, and has at least two flop actions. For example, "RC" with DidFourBet set passes
         // and scores a success.
         if (playerhand.CheckFlop || !playerhand.FacingFlopContinuationBet || (!playerhand.DidFourBet && !playerhand.FacingPreFlopFourBet) || !playerhand.BetOrRaisedFlop ||
             playerhand.FlopActionsString.Length <= 1)
            return;
         Interlocked.Increment(ref opportunities);
         // Only a string starting with "RC" (raise, then call) is a success.
         if (!playerhand.FlopActionsString.StartsWith("RC"))
            return;
         Interlocked.Increment(ref successes);
      }

      public override string Header
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "X-R% vs 4b CBet"; }
      }

      public override string SearchTerms
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Facing,Flop,CBet,Raise,Call,X-R,4Bet,4-Bet"; }
      }

      public override string UserStatname
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. 4-Bet CBet on the Flop"; }
      }

      public override StatCategories Category
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return StatCategories.vsContinuationBet; }
      }

      public override string NumericalSortKey1
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "221"; }
      }

      public override string HeaderMouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. 4-Bet CBet on the Flop"; }
      }

      public override string MouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. 4-Bet CBet on the Flop after having called or put in the 4-bet (effectively call a 3-bet then face a 4-bet flop cbet). Number in ( ) is the number of such instances."; }
      }

      public override object Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get
         {
            // The result is successes divided by opportunities scaled by 1.0, so 1 success in 4
            // gives 0.25. Zero opportunities yields decimal.MinValue.
            return opportunities > 0
               ? ((decimal)successes) * new decimal(10, 0, 0, false, 1) / (decimal)opportunities
               : decimal.MinValue;
         }
      }

      public override object Denominator
      {
         // The opportunity count used as Value's divisor.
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
         // Returns a new instance whose counters start at zero.
         return new StatTotalRaiseCallVsFlopCBet4BetPot();
      }
   }
}
