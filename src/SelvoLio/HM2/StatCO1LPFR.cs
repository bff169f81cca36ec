/*
 * Counts, for Cutoff hands where the player faced exactly one limper and stack sizes allowed a
 * raise, how often the player's first preflop action was a raise. ProcessPlayerHand runs once per
 * hand. It adds to the denominator for every qualifying hand and to the numerator for raised ones,
 * and Value turns the two counts into a ratio.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{

   /// <summary>
   /// Percentage of Times player raises preflop facing one limper when in Cutoff position
   /// </summary>
   public class StatCO1LPFR : StatBase
   {
      private int Denominatorcounter;
      private int Numeratorcounter;

      public StatCO1LPFR()
      {
      }

      public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
      {
         if (playerhand.Position != PositionType.Cutoff)
            return;

         if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper
             || playerhand.NoPFRPossibleDueToStackSizes)
            return;

         // The denominator is raised before the raise test, so folds and calls also count as
         // chances; Interlocked keeps concurrent calls from losing increments.
         Interlocked.Increment(ref this.Denominatorcounter);

         // A raise is recognised only when "R" is the first preflop action.
         if (!playerhand.PreflopActionsString.StartsWith("R"))
            return;

         Interlocked.Increment(ref this.Numeratorcounter);
      }

      public override string Header => "CO1LPFR";
      public override string SearchTerms => "CO 1LPFR";
      public override string UserStatname => "Cutoff Raise Facing One Limper";
      public override StatCategories Category => StatCategories.vsOneLimper;
      public override string NumericalSortKey1 => "C";
      public override string HeaderMouseOverText => "Cutoff Raise Facing One Limper";
      public override string MouseOverText =>
         "Cutoff Raise Facing One Limper: " + this.Numeratorcounter + ", out of " + this.Denominatorcounter;

      /// <summary>
      /// Value is a fraction, not scaled to 100: 3 raises out of 12 chances gives 0.25. With no
      /// chances it returns decimal.MinValue instead of dividing by zero.
      /// </summary>
      public override object Value => (this.Denominatorcounter > 0) ? (decimal)this.Numeratorcounter * 1.0m / Denominatorcounter : decimal.MinValue;
      public override object Denominator => Denominatorcounter;
      public override StatAggregators Aggregator => StatAggregators.Average;
      public override StatDataTypes DataType => StatDataTypes.Percentage;

      public override object Clone()
      {
         // The new instance starts with both counters at zero, so no accumulated counts are
         // carried over.
         return new StatCO1LPFR();
      }

   }
}
