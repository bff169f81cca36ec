/*
 * Measures how often a player who raised a flop continuation bet then folded, as successes over
 * opportunities. There is no early return. Each branch tests FacingFlopContinuationBet itself, and
 * the check-raise branch is tried before the raise branch. The counters accumulate over all calls
 * through Interlocked increments and are read by Value and Denominator.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
   /// <summary>
   /// Same gates as the raise-or-call version for all pots; a success is a raise, then a fold
   /// ("XRF" / "RF").
   /// </summary>
   public class StatTotalRaiseFoldVsFlopCBet : StatBase
   {
      /// <summary>
      /// Hands that entered either branch; the divisor in Value.
      /// </summary>
      private int opportunities;
      /// <summary>
      /// Those hands whose flop string started with the fold prefix for their branch.
      /// </summary>
      private int successes;

      [MethodImpl(MethodImplOptions.NoInlining)]

      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
      {
         // At least three flop actions are needed for "XRF" to fit. A check-raise with fewer falls
         // to the else-if, which excludes hands where CheckFlop is set.
         if (playerhand.FacingFlopContinuationBet && playerhand.CheckRaiseFlop && playerhand.FlopActionsString.Length > 2)
         {
            Interlocked.Increment(ref opportunities);
            // Only a string starting with "XRF" (check-raise, then fold) is a success.
            if (!playerhand.FlopActionsString.StartsWith("XRF"))
               return;
            Interlocked.Increment(ref successes);
         }
         else if (playerhand.FacingFlopContinuationBet && !playerhand.CheckFlop && playerhand.BetOrRaisedFlop && playerhand.FlopActionsString.Length > 1)
         {
            Interlocked.Increment(ref opportunities);
            // Only a string starting with "RF" (raise, then fold) is a success.
            if (!playerhand.FlopActionsString.StartsWith("RF"))
               return;
            Interlocked.Increment(ref successes);
         }
      }

      public override string Header
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "X-F%"; }
      }

      public override string SearchTerms
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Facing,Flop,CBet,Raise,Fold,X-F"; }
      }

      public override string UserStatname
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Fold vs. Cbet on the Flop"; }
      }

      public override StatCategories Category
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return StatCategories.vsContinuationBet; }
      }

      public override string NumericalSortKey1
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "224"; }
      }

      public override string HeaderMouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Fold vs. Cbet on the Flop"; }
      }

      public override string MouseOverText
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get { return "Raise or Fold vs. Cbet on the Flop"; }
      }

      public override object Value
      {
         [MethodImpl(MethodImplOptions.NoInlining)]

         get
         {
            // The multiplier is 1.0, so 1 fold in 8 raises gives 0.125. decimal.MinValue is
            // returned when there are no opportunities.
            return opportunities > 0
               ? ((decimal)successes) * new decimal(10, 0, 0, false, 1) / (decimal)opportunities
               : decimal.MinValue;
         }
      }

      public override object Denominator
      {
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
         // The copy starts with zero opportunities and zero successes.
         return new StatTotalRaiseFoldVsFlopCBet();
      }
   }
}
