/*
 * Counts, among hands where the player's first flop action was a bet and first turn action a
 * check, how often the first river action was a check. Only a river check or a river bet makes an
 * opportunity. Any other first river action, or an empty river string, leaves both counters
 * untouched. The counters use plain increments rather than Interlocked.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{

   /// <summary>
   /// Percentage of times a player will check the river after betting the flop and checking the turn
   /// </summary>
   public class StatCheckRiverAfterFlopBetTurnCheck : StatBase
   {
      private int Denominatorcounter;
      private int Numeratorcounter;

      public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
      {
         // Only the first character of each street string is tested, so later actions on that
         // street do not affect the filter.
         if (!playerhand.FlopActionsString.StartsWith("b"))
            return;

         if (!playerhand.TurnActionsString.StartsWith("x"))
            return;

         // A river check adds to both counters. For example, two checks and one bet give 2 out of
         // 3, about 0.67.
         if (playerhand.RiverActionsString.StartsWith("x"))
         {
            this.Denominatorcounter++;
            this.Numeratorcounter++;
         }
         else if (playerhand.RiverActionsString.StartsWith("b"))
         {
            // A river bet is counted as an opportunity without adding to the numerator.
            this.Denominatorcounter++;
         }
      }

      public override string Header => "BetXXX";
      public override string SearchTerms => "BetXXX";
      public override string UserStatname => "Betting 3rd After Betting Flop and Checking Turn";
      public override StatCategories Category => StatCategories.River;
      public override string NumericalSortKey1 => "E";
      public override string HeaderMouseOverText => "Percent of time betting third street after value betting flop and checking turn";
      public override string MouseOverText => "Betting 3rd After Betting Flop and Checking Turn: " + this.Numeratorcounter + ", out of " + this.Denominatorcounter;

      public override object Value => (this.Denominatorcounter > 0) ? (decimal)this.Numeratorcounter * 1.0m / Denominatorcounter : decimal.MinValue;
      public override object Denominator => Denominatorcounter;
      public override StatAggregators Aggregator => StatAggregators.Average;
      public override StatDataTypes DataType => StatDataTypes.Percentage;

      public override object Clone()
      {
         // The clone is a fresh instance with zero counts.
         return new StatCheckRiverAfterFlopBetTurnCheck();
      }

   }
}
