/*
 * Computes the same raise-then-call ratio against a flop c-bet, limited to hands where the player
 * either made a preflop 3-bet or faced one. ProcessPlayerHand tests the check-raise path first and
 * returns once it counts a hand. Every other hand must pass a single combined guard before the
 * plain-raise path is counted. Both counters are shared across calls, raised only through
 * Interlocked, and read by Value and Denominator.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
   public class StatTotalRaiseCallVsFlopCBet3BetPot : StatBase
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
         // This gate only decides whether the check-raise path is tried. A hand that fails it
         // still reaches the guard below, which repeats the same c-bet and 3-bet tests and rejects
         // it there.
         if (playerhand.FacingFlopContinuationBet && (playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet))
         {
            if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
            {
               Interlocked.Increment(ref opportunities);
               // The opportunity is already counted, and only a string starting with "XRC"
               // (check-raise, then call) also adds a success.
               if (!playerhand.FlopActionsString.StartsWith("XRC"))
                  return;
               Interlocked.Increment(ref successes);
               // Returning here stops a counted check-raise from also going through the raise path
               // below, so a hand adds at most one opportunity.
               return;
            }
         }
         // This guard is the negation of the raise path's conditions. It drops a hand that checked
         // the flop, was not facing a c-bet, had no 3-bet involvement, did not bet or raise, or
         // has fewer than two flop actions. A check-raise whose string is too short for "XRC" is
         // judged here like any other hand.
         if (playerhand.CheckFlop || !playerhand.FacingFlopContinuationBet || (!playerhand.DidThreeBet && !playerhand.FacingPreFlopThreeBet) || !playerhand.BetOrRaisedFlop ||
             playerhand.FlopActionsString.Length <= 1)
            return;
         Interlocked.Increment(ref opportunities);
         // Only a flop action string starting with "RC" (raise, then call) adds a success.
         if (!playerhand.FlopActionsString.StartsWith("RC"))
            return;
         Interlocked.Increment(ref successes);
      }

      public override string Header
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "X-R% vs 3b CBet"; }
      }

      public override string SearchTerms
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Facing,Flop,CBet,Raise,Call,X-R,3Bet,3-Bet"; }
      }

      public override string UserStatname
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. 3-Bet CBet on the Flop"; }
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

         get { return "Raise or Call vs. 3-Bet C-Bet on the Flop"; }
      }

      public override string MouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. 3-Bet CBet on the Flop after having called or 3-bet. Number in ( ) is the number of such instances."; }
      }

      public override object Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get
         {
            // The divisor is 1.0, so this is a plain fraction: 2 successes in 5 opportunities
            // gives 0.4. decimal.MinValue signals that there were no opportunities.
            return opportunities > 0
               ? ((decimal)successes) * new decimal(10, 0, 0, false, 1) / (decimal)opportunities
               : decimal.MinValue;
         }
      }

      public override object Denominator
      {
         // The opportunity count behind Value.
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
         // Returns a fresh instance with zeroed counters rather than a copy of the current counts.
         return new StatTotalRaiseCallVsFlopCBet3BetPot();
      }
   }
}
