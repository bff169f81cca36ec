/*
 * Tracks how often a player facing a flop continuation bet raised it and then called. Each hand
 * passed to ProcessPlayerHand goes through one of two paths: a check-raise, judged on a flop
 * action string starting with "XRC", or a plain raise, judged on one starting with "RC". The two
 * counters are shared by every call and only ever go up. They are incremented with Interlocked so
 * that concurrent calls on one instance do not lose counts. Value turns them into a ratio, and the
 * other properties are fixed labels and classification metadata.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
   public class StatTotalRaiseCallVsFlopCBet : StatBase
   {
      /// <summary>
      /// Hands that passed either path's gate; this is the divisor in Value and is never reset.
      /// </summary>
      private int opportunities;

      /// <summary>
      /// Hands that passed a gate and also matched the success prefix. It can never exceed
      /// opportunities, because each success increment follows an opportunity increment in the same
      /// call.
      /// </summary>
      private int successes;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
      {
         // A hand that is not facing a flop c-bet leaves both counters untouched.
         if (!playerhand.FacingFlopContinuationBet) return;
         // A length above two guarantees room for the three-character "XRC" prefix. A check-raise
         // with a shorter string is not dropped here but falls through to the else-if test.
         if (playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
         {
            Interlocked.Increment(ref opportunities);
            // A check-raise counts as an opportunity either way, but only a string starting with
            // "XRC" (check-raise, then call) adds a success.
            if (!playerhand.FlopActionsString.StartsWith("XRC"))
               return;
            Interlocked.Increment(ref successes);
         }
         else if (!playerhand.CheckFlop && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
         {
            Interlocked.Increment(ref opportunities);
            // Only a flop action string starting with "RC" (raise, then call) adds a success here.
            if (!playerhand.FlopActionsString.StartsWith("RC"))
               return;
            Interlocked.Increment(ref successes);
         }
      }

      public override string Header
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "X-R%"; }
      }

      public override string SearchTerms
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Facing,Flop,CBet,Raise,Call,X-R"; }
      }

      public override string UserStatname
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. CBet on the Flop"; }
      }

      public override StatCategories Category
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return StatCategories.vsContinuationBet; }
      }

      public override string NumericalSortKey1
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "220"; }
      }

      public override string HeaderMouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Call vs. CBet on the Flop"; }
      }

      public override string MouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Raise or Call vs. CBet on the Flop"; }
      }

      public override object Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get
         {
            // decimal(10, 0, 0, false, 1) is 10 scaled by one decimal place, i.e. 1.0, so the
            // result is a fraction: 3 successes over 12 opportunities gives 0.25. With no
            // opportunities, decimal.MinValue is returned instead of dividing by zero.
            return opportunities > 0
               ? ((decimal)successes) * new decimal(10, 0, 0, false, 1) / (decimal)opportunities
               : decimal.MinValue;
         }
      }

      public override object Denominator
      {
         // The raw opportunity count, which is the same divisor Value uses.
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
         // The new instance starts with both counters at zero; counts already accumulated are not
         // carried over.
         return new StatTotalRaiseCallVsFlopCBet();
      }
   }
}
